using System;
using System.IO;

namespace InstInterface
{
    /// <summary>
    /// The installer's log: every line goes, with its time and status, to Installer.log in the
    /// temporary folder.
    /// </summary>
    public static class Logger
    {
        public enum MessageStatus
        {
            Info,
            Warning,
            Error
        }

        private static readonly object sync = new object();

        private static readonly string logPath = Path.Combine(Path.GetTempPath(), "Installer.log");

        public static void Write(string message)
        {
            Write(message, MessageStatus.Info);
        }

        public static void Write(string message, Exception ex)
        {
            Write(ex == null ? message : message + Environment.NewLine + ex, ex == null ? MessageStatus.Info : MessageStatus.Error);
        }

        public static void WriteE(string message)
        {
            Write(message, MessageStatus.Error);
        }

        public static void WriteW(string message)
        {
            Write(message, MessageStatus.Warning);
        }

        public static void Write(string message, MessageStatus status)
        {
            lock (sync)
            {
                try
                {
                    File.AppendAllText(logPath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, status, message, Environment.NewLine));
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
