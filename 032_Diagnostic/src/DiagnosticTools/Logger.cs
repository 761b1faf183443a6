namespace DiagnosticTools
{
    using System;
    using System.IO;

    /// <summary>
    /// Appends records to Diagnostic.log beside the program.
    /// </summary>
    public class Logger
    {
        private static readonly Logger _instance = new Logger();

        private readonly object _sync = new object();

        private readonly string _path;

        private Logger()
        {
            _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Diagnostic.log");
        }

        public static Logger Instance
        {
            get { return _instance; }
        }

        public void WriteRecord(string record)
        {
            lock (_sync)
            {
                try
                {
                    File.AppendAllText(_path, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n", DateTime.Now, record));
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
