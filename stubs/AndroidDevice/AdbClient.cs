// Stand-in for the host program's adb wrapper (ZennoDroid.Interface.IAdb): every call runs the adb
// command line given (the real adb, or this folder's adb.exe) and returns what it printed.
using System.Diagnostics;
using ZennoDroid.Interface;

namespace AndroidDevice
{
    public class AdbClient : IAdb
    {
        private readonly string _pathToAdb;

        public AdbClient(string pathToAdb)
        {
            _pathToAdb = pathToAdb;
        }

        public string ShellCommand(IDevice device, string command)
        {
            return Run($"-s {device.AddressPort} shell {command}", out _, out _).Trim();
        }

        /// <summary>
        /// Answers as the adb server does: OKAY, or FAIL followed by the reason.
        /// </summary>
        public string CreateForward(IDevice device, int localPort, string localabstract)
        {
            Run($"-s {device.AddressPort} forward tcp:{localPort} localabstract:{localabstract}", out var exitCode, out var error);
            return exitCode == 0 ? "OKAY" : "FAIL" + error;
        }

        public string ListForward(IDevice device)
        {
            return Run($"-s {device.AddressPort} forward --list", out _, out _);
        }

        public void RemoveForward(IDevice device, int port)
        {
            Run($"-s {device.AddressPort} forward --remove tcp:{port}", out _, out _);
        }

        public Process CreateSubprocess(string adbArgs)
        {
            return new Process
            {
                StartInfo = new ProcessStartInfo(_pathToAdb, adbArgs)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
        }

        public bool PushFile(IDevice device, string localPath, string remotePath)
        {
            Run($"-s {device.AddressPort} push \"{localPath}\" {remotePath}", out var exitCode, out _);
            return exitCode == 0;
        }

        private string Run(string args, out int exitCode, out string error)
        {
            var start = new ProcessStartInfo(_pathToAdb, args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            using (var process = Process.Start(start))
            {
                var errorTask = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                error = errorTask.Result;
                exitCode = process.ExitCode;
                return output;
            }
        }
    }
}
