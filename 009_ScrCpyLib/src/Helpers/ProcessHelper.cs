using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using NLog;

namespace ScrCpyLib.Helpers
{
    /// <summary>
    /// Runs a program in the background and gathers what it writes to standard error.
    /// </summary>
    class ProcessHelper
    {
        private readonly Logger _log = LogManager.GetCurrentClassLogger();
        private readonly Process _process;
        private readonly StringBuilder _error = new StringBuilder();

        public ProcessHelper(string exe, string args, string workingDirectory)
        {
            _process = new Process
            {
                StartInfo = new ProcessStartInfo(exe, args)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    WorkingDirectory = workingDirectory
                },
                EnableRaisingEvents = true
            };
            _process.ErrorDataReceived += (s, e) =>
            {
                if (e.Data == null)
                    return;
                lock (_error)
                    _error.AppendLine(e.Data);
            };
            _process.Exited += (s, e) => Exited?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler Exited;

        public string VmName { get; set; }

        public string StandardError
        {
            get
            {
                lock (_error)
                    return _error.ToString();
            }
        }

        public void BeginRun()
        {
            _process.Start();
            _process.BeginErrorReadLine();
        }

        /// <summary>
        /// Waits up to ms for the standard error gathered so far to satisfy the condition.
        /// </summary>
        public bool WaitWhile(Func<string, bool> condition, int ms)
        {
            return SpinWait.SpinUntil(() => condition(StandardError), ms);
        }

        public void Kill(bool wait)
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                    if (wait)
                        _process.WaitForExit();
                }
            }
            catch (Exception e)
            {
                _log.Trace(VmName + "|" + e.Message);
            }
        }
    }
}
