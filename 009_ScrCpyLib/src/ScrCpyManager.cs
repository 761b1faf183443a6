/*
 * Keeps one process-wide registry of screen captures keyed by device address, one capture per
 * address, each with its own local TCP port. Init must succeed before Add: it records the adb path
 * and points FFmpeg at the bundled Android folder with logging silenced. Add and Remove change the
 * registry under one lock, and the port search runs under the same lock, so two captures cannot
 * take the same port. CheckAdb uses the stored adb path to test whether a device shell answers.
 */
using FFmpeg.AutoGen;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using ZennoDroid.Interface;

namespace ScrCpyLib
{
    public class ScrCpyManager
    {
        /// <summary>
        /// First port tried in the search; lower ports are never returned.
        /// </summary>
        const int DEFAULT_PORT = 27183;
        private static readonly string _sourceDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Android");
        private readonly Dictionary<string, ScrCpyCapture> _dict = new Dictionary<string, ScrCpyCapture>();
        private readonly object _syncObject = new object();
        private readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Lazy creation gives one shared instance, built on first access to Instance.
        /// </summary>
        private static readonly Lazy<ScrCpyManager> _instance = new Lazy<ScrCpyManager>(() => new ScrCpyManager());
        private string _pathToAdb;

        private ScrCpyManager()
        {

        }

        public static ScrCpyManager Instance { get => _instance.Value; }
        public static string SourceDirAndroid { get => _sourceDir; }

        /// <summary>
        /// Only the first successful call takes effect, so later calls are ignored even with a
        /// different path; a missing file throws and leaves the state unchanged.
        /// </summary>
        public void Init(string pathToAdb)
        {
            if (_pathToAdb == null)
            {
                if (!File.Exists(pathToAdb))
                    throw new System.IO.FileNotFoundException();
                ffmpeg.RootPath = SourceDirAndroid;
                ffmpeg.av_log_set_level(ffmpeg.AV_LOG_QUIET);
                _pathToAdb = pathToAdb;
            }
        }

        public ScrCpyCapture Add(IDevice device)
        {
            if (_pathToAdb == null)
                throw new Exception("Init type before");
            // A second Add for the same address throws instead of replacing the existing capture.
            if (_dict.ContainsKey(device.AddressPort))
                throw new Exception("Device is already exist");
            lock (_syncObject)
            {
                // The same thread may take the same lock again, so GetFreePort can lock here too;
                // -1 is passed to the capture if no port is free.
                var port = GetFreePort(DEFAULT_PORT);
                ScrCpyCapture scrCpy = new ScrCpyCapture(device, port);
                _dict[device.AddressPort] = scrCpy;
                return scrCpy;
            }
        }

        public ScrCpyCapture Get(string device)
        {
            _dict.TryGetValue(device, out ScrCpyCapture scrCpy);
            return scrCpy;
        }

        public void Remove(string device)
        {
            lock (_syncObject)
            {
                if (_dict.TryGetValue(device, out ScrCpyCapture scrCpy))
                {
                    // The capture is stopped before it leaves the registry, so its port becomes
                    // available to the search only after Stop returns.
                    scrCpy.Stop();
                    _dict.Remove(device);
                }
            }
        }

        /// <summary>
        /// Find free port
        /// </summary>
        /// <param name="startPort">Start search port</param>
        /// <returns></returns>
        private int GetFreePort(int startPort)
        {
            int port;
            TcpConnectionInformation[] activeConnections;
            System.Net.IPEndPoint[] activeListeners;
            lock (_syncObject)
            {
                IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                activeConnections = properties.GetActiveTcpConnections();
                activeListeners = properties.GetActiveTcpListeners();

                // Scans upward, skipping ports held by registered captures, local ports of
                // connections not in TIME_WAIT, and listening ports; e.g. if 27183 is listening
                // and 27184 is unused, 27184 is returned.
                for (port = startPort; port < 65535; port++)
                {
                    if (_dict.Values.Any(c => c.Port == port))
                        continue;
                    else if (activeConnections.Where(c => c.State != TcpState.TimeWait).Any(tcp => tcp.LocalEndPoint.Port == port))
                        continue;
                    else if (activeListeners.Any(tcp => tcp.Port == port))
                        continue;
                    break;
                }
            }
            // Returns -1 when every port up to 65534 is taken.
            return port < 65535 ? port : -1;
        }

        public void RemoveAll()
        {
            // Keys are copied first because Remove changes the dictionary during the loop.
            foreach (var item in _dict.Keys.ToArray())
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Up to count tries, each followed by a one-second pause if it fails; count 0 returns
        /// false at once.
        /// </summary>
        public bool CheckAdb(string device, int count)
        {
            for (int i = 0; i < count; i++)
            {
                var process = ReadProcess(_pathToAdb, $"-s \"{device}\" shell echo OK");
                if (process.Equals("OK"))
                    return true;
                Thread.Sleep(1000);
            }
            return false;
        }

        /// <summary>
        /// Запуск и чтение процесса
        /// </summary>
        /// <param name="exe"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private string ReadProcess(string exe, string args)
        {
            // Stdout is returned trimmed; any error starting or reading the process is logged at
            // debug level and yields an empty string, which CheckAdb treats as failure.
            string result = "";
            try
            {
                System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(exe, args);
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.RedirectStandardInput = false;
                start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
                    result = process.StandardOutput.ReadToEnd();
            }
            catch (Exception ex)
            {
                _log.Debug(ex);
            }
            return result.Trim();
        }
    }
}
