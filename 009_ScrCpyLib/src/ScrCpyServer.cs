/*
 * Runs scrcpy-serve.exe for one device and tracks whether it came up. The constructor fixes the
 * command line once. Start launches the process and waits for a version banner in its output, and
 * WaitFullInit then waits for the initial texture line to learn the frame size. IsRunning is set
 * by Start and cleared by the process's exit event, which is passed on through Exited.
 */
using NLog;
using ScrCpyLib.Helpers;
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ScrCpyLib
{
    class ScrCpyServer
    {
        private readonly Logger _log = LogManager.GetCurrentClassLogger();
        private readonly ProcessHelper _cmd;
        private readonly object _sync = new object();
        private string _vmName;
        private const int BITRATE = 8000000;
        public event EventHandler Exited;

        private const int MAX_SIZE = 1912;

        /// <summary>
        /// With serve set, the process runs without a window at a fixed bitrate and maximum size,
        /// with an fps cap if given; without serve, only an MJPEG codec option is added, e.g.
        /// device d1 gives "--serial d1 --zennodroid --codec-options mime:string=video/mjpeg".
        /// </summary>
        public ScrCpyServer(string device, string serve, int? fps)
        {
            var arg = new StringBuilder($"--serial {device} --zennodroid");
            if (serve != null)
            {
                arg.Append($" --serve {serve} --no-display --bit-rate {BITRATE} --max-size {MAX_SIZE}");
                if (fps.HasValue)
                    arg.Append($" --max-fps {fps}");
            }
            else
                arg.Append(" --codec-options mime:string=video/mjpeg");
            _cmd = new ProcessHelper("scrcpy-serve.exe", arg.ToString(), "");
            _cmd.Exited += Cmd_Exited;
        }

        public string VmName
        {
            get => _vmName;
            set
            {
                if (_cmd != null)
                    _cmd.VmName = value;
                _vmName = value;
            }
        }

        private void Cmd_Exited(object sender, EventArgs e)
        {
            IsRunning = false;
            Exited?.Invoke(sender, e);
        }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// Запуск серверной части
        /// </summary>
        public void Start()
        {
            if (IsRunning)
                return;
            _log.Trace($"{VmName}|Server scrcpy try to start");
            _cmd.BeginRun();
            var sWatch = System.Diagnostics.Stopwatch.StartNew();
            // Waits up to 5 s for the banner; on timeout the process is killed and IsRunning stays
            // false.
            if (_cmd.WaitWhile(s => s.Contains("INFO: scrcpy 1.16"), 5000))
            {
                _log.Debug($"{VmName}|Init scrcpy time:{sWatch.ElapsedMilliseconds}ms");
                IsRunning = true;
            }
            else
            {
                _log.Debug($"{VmName}|Server scrcpy is not started");
                _cmd.Kill(true);
            }            
        }

        public bool WaitFullInit(out Size size)
        {
            size = Size.Empty;
            var result = _cmd.WaitWhile(s => s.Contains("INFO: Initial texture:"), 5000);
            if (result)
            {
                // E.g. "INFO: Initial texture: 1080x1920" yields Size(1080, 1920); if the line is
                // seen but the pattern does not match, true is returned with an empty size.
                var pattern = @"INFO: Initial texture: (\d*)x(\d*)";
                var match = Regex.Match(_cmd.StandardError, pattern);
                if (match.Success)
                    size = new Size(Convert.ToInt32(match.Groups[1].Value), Convert.ToInt32(match.Groups[2].Value));
            }
            return result;
        }

        public void Cancel(int timeout)
        {
            // Gives the process up to timeout ms to exit by itself before forcing Stop.
            SpinWait.SpinUntil(() => !IsRunning, timeout);
            Stop();
        }

        /// <summary>
        /// Остановка серверной части
        /// </summary>
        public void Stop()
        {
            lock (_sync)
            {
                // Kill(false) runs even when not running, covering a start that was stopped early.
                if (IsRunning)
                    _cmd.Kill(true);
                //на случай если запуск остановлен до подключения к виртуалке.
                _cmd.Kill(false);
            }
        }
    }
}
