/*
 * Runs scrcpy-server.jar on an Android device through an adb shell subprocess and reports its
 * state from the lines it prints. The constructor builds the adb command from ScrCpyServerOptions
 * and kills any leftover adb process with the same server command for this device. Start creates
 * the remote folder, pushes the jar, launches the process and polls for up to 15 s. The poll ends
 * when the output handler sees the video socket ready or the process exits. The output handler
 * also records FrameSize and raises ReadyToConnectToControl, while the exit handler clears
 * IsRunning and raises Exited.
 */
using NLog;
using ScrCpyLib.Helpers;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using ZennoDroid.Interface;

namespace ScrCpyLib
{
    class ScrCpyServerJar
    {
        const int INIT_TIMEOUT = 15000;
        const string VERSION = "3.3.2";
        const string _remoteDir = "/data/local/tmp/.zd";
        const string _jarName = "scrcpy-server.jar";
        static readonly Logger _log = LogManager.GetCurrentClassLogger();

        readonly IDevice _device;
        readonly IAdb _adb;
        readonly Process _process;
        readonly string _name;

        bool _exited;
        bool isRunning;

        public ScrCpyServerJar(IDevice device, IAdb adb, ScrCpyOptions scrCpyOptions)
        {
            _device = device;
            _name = device.AddressPort;
            _adb = adb;
            var sco = new ScrCpyServerOptions(scrCpyOptions);
            // The server version and the key=value options follow the class name on the command
            // line.
            _process = _adb.CreateSubprocess($"-s {_name} shell CLASSPATH={_remoteDir}/{_jarName} app_process / com.genymobile.scrcpy.Server {VERSION} {sco}");
            _process.EnableRaisingEvents = true;
            _process.OutputDataReceived += Process_OutputDataReceived;
            //Отключил потому в 3.3.2 вывод краш информации идет в в стандартный поток
            _process.StartInfo.RedirectStandardError = false;
            _process.Exited += Process_Exited;

            CleanOld();
        }

        public bool IsRunning
        {
            get => isRunning;
            // After an exit, setting true is ignored, so a late ready line cannot mark a dead
            // process as running; false is always accepted.
            private set
            {
                if (_exited)
                    if (value) return;
                isRunning = value;
            }
        }

        public Size FrameSize { get; private set; }

        public event EventHandler Exited;
        public event EventHandler ReadyToConnectToControl;

        public void Start()
        {
            var time = DateTime.Now;
            try
            {
                _exited = false;
                _adb.ShellCommand(_device, "mkdir -p " + _remoteDir + " 2>/dev/null");
                // A failed push returns at once: the process is not started and the not-started
                // handling below is skipped.
                if (!_adb.PushFile(_device, string.Concat(Path.Combine(ScrCpyManager.SourceDirAndroid, "scrcpy-server")), _remoteDir + $"/{_jarName}"))
                    return;
                _process.Start();
                _process.BeginOutputReadLine();
                _log.Trace($"{_name}|ScrCpy-Server Start");
                // Polls every 100 ms; a timeout or an early exit falls through to the not-started
                // path, which marks the process exited and kills it.
                while (DateTime.Now.Subtract(time).TotalMilliseconds < INIT_TIMEOUT)
                {
                    if (IsRunning || _process.HasExited)
                        break;
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            if (IsRunning)
                _log.Trace($"{_name}|Init ScrCpy-Server time:{(DateTime.Now - time).TotalMilliseconds}ms");
            else
            {
                _log.Trace($"{_name}|ScrCpy-Server is not started");
                _exited = true;
                Stop();
            }
        }

        /// <summary>
        /// If the process was never started, HasExited throws and the error is only logged.
        /// </summary>
        public void Stop()
        {
            try
            {
                //ScrCpy-Server.jar не имеет параметра по завершения в принудительном порядке, поэтому принудительно
                if (!_process.HasExited)
                    _process.Kill();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        void CleanOld()
        {
            // Looks for an adb process whose arguments carry this device's server command and
            // kills it if found; a failed kill is logged.
            var process = ProcessInfoHelper.Instance.GetProcessByParam("adb.exe", $"-s {_name} shell CLASSPATH={_remoteDir}/{_jarName}");
            if (process != null)
            {
                try
                {
                    process.Kill();
                    _log.Trace($"{_name}|Kill old ScrCpy-Server");
                }
                catch (Exception ex)
                {
                    _log.Error(ex);
                }
            }
        }

        private void Process_Exited(object sender, EventArgs e)
        {
            _log.Trace($"{_name}|ScrCpy-Server Exited");
            _exited = true;
            IsRunning = false;
            Exited?.Invoke(sender, e);
        }

        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Data))
                return;
            _log.Trace($"{_name}|ScrCpy-Server Error:{e.Data}");
        }

        void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Data))
                return;
            // A ready-to-accept line marks the server running, a control-ready line notifies
            // listeners, and a thread exception stops the process; other lines are checked for the
            // frame size, e.g. "INFO: VideoSize 720x1280" sets FrameSize to 720x1280.
            if (Regex.IsMatch(e.Data, "INFO: VideoSocket. Ready to accept"))
                IsRunning = true;
            else if (Regex.IsMatch(e.Data, "ControlSocket. Ready to connect"))
                ReadyToConnectToControl?.Invoke(this, EventArgs.Empty);
            else if (Regex.IsMatch(e.Data, "ERROR: Exception on thread Thread"))
                Stop();
            else
            {
                var pattern = @"INFO: VideoSize (\d*)x(\d*)";
                var match = Regex.Match(e.Data, pattern);
                if (match.Success)
                    FrameSize = new Size(Convert.ToInt32(match.Groups[1].Value), Convert.ToInt32(match.Groups[2].Value));
            }
            _log.Trace($"{_name}|ScrCpy-Server Output:{e.Data}");
        }
    }
}
