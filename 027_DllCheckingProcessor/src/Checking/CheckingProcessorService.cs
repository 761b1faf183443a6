/*
 * Runs a proxy-checking worker as a single-instance WCF service on a named pipe, which a parent
 * process drives by pushing tasks, rules and settings and pulling finished results back. Init
 * creates the host and the singleton, wraps the singleton in a CheckingInstance, starts that
 * instance on the shared StreamManager and returns it. GetState finds a working pair of IP-echo
 * script addresses by fetching each over a raw socket on a side thread and parsing an IPv4 address
 * from the reply, then records the outcome in one shared state object. A three-second timer ends
 * the process once no task batch has arrived for RelaxTimeout seconds and both queues are empty.
 * CurlWrapper holds one request's settings and results, and its Dispose resets them to defaults
 * instead of freeing resources.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using CommonTypes;
using DllCheckingProcessor.Checking;
using DllCheckingProcessor.Properties;
using Global.Utilities;
using Global.WcfHelpers;
using NLog;
using CyneRex.InterfacesLibrary;
using CyneRex.StreamManager;
using Variables = Global.Variables;

namespace DllCheckingProcessor.Checking
{
    /// <summary>
    /// Holds one request's settings (target, proxy, timeouts, headers, DNSBL options) and the
    /// fields for its results; this class does not perform the request itself.
    /// </summary>
    public class CurlWrapper : IDisposable
    {
        public string TargetAddress { get; set; }
        public string ProxyAddress { get; set; }
        public int Port { get; set; }
        public int ProxyType { get; set; }
        public int Timeout { get; set; }
        public int FollowLocation { get; set; }
        public int MaxResultSize { get; set; }
        public string Referer { get; set; }
        public string Cookie { get; set; }
        public string POST { get; set; }
        public bool Connected { get; set; }
        public string UserAgent { get; set; }
        public List<string> AditionalHeaders { get; set; }
        public string Header { get; set; }
        public string ResultString { get; set; }
        public long ReturnCode { get; set; }
        public List<byte> ResultBytes { get; set; }
        public string RealIP { get; set; }
        public bool IsDnsbl { get; set; }
        public int HasInDnsbl { get; set; }
        public int DnsblTimeout { get; set; }
        public List<string> DnsblBases { get; set; }
        public bool ResultBytesOk { get; set; }
        public int ResultBytesMin { get; set; }
        public int ResultBytesMax { get; set; }
        public bool IsError { get; set; }
        public int Latency { get; set; }
        public int ProxySpeedLatency { get; set; }
        public double Speed { get; set; }
        public string Login { get; set; }
        public string Pass { get; set; }
        public bool IsSpeedTest { get; set; }

        public bool IsHttps
        {
            get
            {
                return !string.IsNullOrEmpty(TargetAddress) && TargetAddress.StartsWith("https");
            }
        }

        public CurlWrapper()
        {
            DnsblBases = new List<string>();
            ResultBytes = new List<byte>();
            UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; rv:45.0) Gecko/20100101 Firefox/45.0";
            AditionalHeaders = new List<string> {
                "Accept-Language:en-US,en;q=0.5",
                "Accept:text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8",
                "Cache-Control:max-age=0"};
            // Starts at -1, which no count can equal, and Dispose restores the same value.
            HasInDnsbl = -1;
            IsDnsbl = false;
            IsSpeedTest = false;
        }

        /// <summary>
        /// Nothing is released here: fields go back to defaults, and ResultBytes and DnsblBases are
        /// cleared in place, so earlier references to those lists see them empty. Connected,
        /// Header, ReturnCode, DnsblTimeout and ProxySpeedLatency keep their values.
        /// </summary>
        public void Dispose()
        {
            TargetAddress = null;
            ProxyAddress = null;
            UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; rv:45.0) Gecko/20100101 Firefox/45.0";
            AditionalHeaders = new List<string> {
                "Accept-Language:en-US,en;q=0.5",
                "Accept:text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8",
                "Cache-Control:max-age=0"};
            HasInDnsbl = -1;
            IsDnsbl = false;
            IsSpeedTest = false;
            // A fresh instance has RealIP null, but after Dispose it is an empty string.
            RealIP = string.Empty;
            Port = 0;
            ProxyType = 0;
            Timeout = 0;
            FollowLocation = 0;
            MaxResultSize = 0;
            Referer = null;
            Cookie = null;
            POST = null;
            ResultString = null;
            ResultBytes.Clear();
            DnsblBases.Clear();
            IsError = false;
            Latency = 0;
            Speed = 0;
            Login = null;
            Pass = null;
            ResultBytesMin = 0;
            ResultBytesMax = 0;
            ResultBytesOk = false;
        }
    }

    /// <summary>
    /// Single instance mode means one CheckingProcessor object serves every call on the pipe, so
    /// all instance fields are shared between concurrent calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class CheckingProcessor : BaseStream, ICheckingProcessor, IWcfService
    {
        #region Variables
        
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        private Process _parent;
        /// <summary>
        /// Static so that the base constructor and Init share one manager.
        /// </summary>
        private static readonly StreamManager _streamManager = new StreamManager();

        /// <summary>
        /// Assigned only by Init, and GetTaskSize, CanWork and ClearTasks dereference it, so they
        /// need Init to have succeeded first.
        /// </summary>
        private static CheckingInstance _checkingInstance;

        /// <summary>
        /// SetTasks refreshes this for each non-empty batch, and RelaxTimerCallback measures idle
        /// time from it. The constructor also sets it, so a new process gets a full RelaxTimeout
        /// before it can exit.
        /// </summary>
        private DateTime _lastTaskTime;

        #region overrided properties

        /// <summary>
        /// Write-only. If GetProcessById throws, for example because no process has that id,
        /// _parent becomes null and no error is raised.
        /// </summary>
        public int ParentId
        {
            set
            {
                try
                {
                    _parent = Process.GetProcessById(value);
                }
                catch (Exception)
                {
                    _parent = null;
                }
            }

        }

        public static int MaxCheckCount { get; set; }

        #endregion

        /// <summary>
        /// Not readonly, because SetSettings replaces the whole object.
        /// </summary>
        private CheckingProcessorSettings _cpSettings = new CheckingProcessorSettings();
        private readonly CheckingProcessorState _cpState = new CheckingProcessorState();
        private readonly Queue<ProxyData> _tasks = new Queue<ProxyData>();
        private readonly List<CheckRuleData> _rules = new List<CheckRuleData>();
        private readonly Queue<ProxyData> _solutions = new Queue<ProxyData>();
        /// <summary>
        /// True until the first GetState call, which uses it to choose a random starting script.
        /// </summary>
        private bool _isFirstGetState = true;

        #endregion

        #region Constructor

        /// <summary>
        /// The timer first fires after 3 s and then every 3 s. Init creates one instance through
        /// HostObj, which starts this timer.
        /// </summary>
        public CheckingProcessor()
            : base(_streamManager)
        {
            _lastTaskTime = DateTime.Now;
            _relaxTimer = new Timer(RelaxTimerCallback, null, 3000, 3000);
        }

        /// <summary>
        /// Runs once, before the first use of the class. It always deletes the files left in the
        /// log folder, logging each failed delete and moving on. It recreates the folder only when
        /// the NLog check returns true.
        /// </summary>
        static CheckingProcessor()
        {
            var checkingLogsDir = Variables.StartupPath + @"\Logs\CheckingProcessorsLogs";
            try
            {
                if (Directory.Exists(checkingLogsDir))
                {
                    var logFiles = Directory.GetFiles(checkingLogsDir);
                    foreach (var logFile in logFiles)
                    {
                        try
                        {
                            File.Delete(logFile);
                        }
                        catch (Exception e)
                        {
                            _log.Trace(e, "Error removing checkingProcessor's log file {0}", logFile);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Trace(e, "Error removing checkingProcessor's log files");
            }
            if (GetUseDetailedLogFromNlogConfig())
            {
                try
                {
                    if(!Directory.Exists(checkingLogsDir))
                        Directory.CreateDirectory(checkingLogsDir);
                }
                catch (Exception e)
                {
                    _log.Debug(e, "Error creating CheckingProcessorsLogs directory");
                }
            }
        }

        private void RelaxTimerCallback(object o)
        {
            try
            {
                // A RelaxTimeout of 0, or settings not yet set, turns off the self-exit.
                if (_cpSettings == null || _cpSettings.RelaxTimeout == 0)
                {
                    return;
                }

                if ((DateTime.Now - _lastTaskTime).TotalSeconds > _cpSettings.RelaxTimeout)
                {
                    // Example: with RelaxTimeout 60, a last batch 61 s ago, an empty _tasks and an
                    // empty _solutions, the process is killed. One queued item in either queue
                    // keeps it alive.
                    var killMe = true;
                    lock (_tasks){
                        if (_tasks.Count > 0)
                        {
                            killMe = false;
                        }
                    }
                    lock (_solutions)
                    {
                        if (_solutions.Count > 0)
                        {
                            killMe = false;
                        }
                    }
                    if (killMe)
                    {
                        // Kill ends the process at once, without closing the WCF host or the
                        // stream.
                        Process.GetCurrentProcess().Kill();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Trace(e, "Error in CheckingProcessor.RelaxTimerCallback");
            }
        }

        private static bool GetUseDetailedLogFromNlogConfig()
        {
            return LogHelper.ReadAndUpdateNLogConfig(false);
        }
        
        #endregion

        #region ICheckingProcessor implementation

        /// <summary>
        /// Always returns the same shared _cpState object, not a copy. Each CheckPair call
        /// overwrites it, so the returned state reflects the last pair tried.
        /// </summary>
        public CheckingProcessorState GetState()
        {
            // Resets the index when the script list has shrunk since the last successful pick.
            if (_lastSuccessScriptIndex >= CpSettings().ScriptAddressList.Count)//For delete script
            {
                _lastSuccessScriptIndex = 0;
            }

            // An empty list gives Error with cleared addresses, and no request is made.
            if (CpSettings().ScriptAddressList.Count == 0)
            {
                CpState().HostIPs = new List<IPAddress>();
                CpState().CurrentScriptAddressHttp = "";
                CpState().CurrentScriptAddressHttps = "";
                CpState().WorkState = CheckingProcessorState.WorkStateEnum.Error;
                return CpState();
            }

            // Only on the first call, the starting index is random instead of the last successful
            // one.
            if (_isFirstGetState)
            {
                //for different threads
                var rnd = new Random(_rnd.Next());
                _lastSuccessScriptIndex = rnd.Next(0, CpSettings().ScriptAddressList.Count - 1);
            }

            string scriptHttp = CpSettings().ScriptAddressList[_lastSuccessScriptIndex].HttpAddress;
            string scriptHttps = CpSettings().ScriptAddressList[_lastSuccessScriptIndex].HttpsAddress;

            if (CheckPair(scriptHttp, scriptHttps).WorkState == CheckingProcessorState.WorkStateEnum.Ready)
            {
                _isFirstGetState = false;
                return CpState();
            }

            // If the random pick fails on the first call, index 0 is tried next before the
            // round-robin search.
            if (_isFirstGetState)
            {
                _isFirstGetState = false;
                _lastSuccessScriptIndex = 0;
                scriptHttp = CpSettings().ScriptAddressList[_lastSuccessScriptIndex].HttpAddress;
                scriptHttps = CpSettings().ScriptAddressList[_lastSuccessScriptIndex].HttpsAddress;
                if (CheckPair(scriptHttp, scriptHttps).WorkState == CheckingProcessorState.WorkStateEnum.Ready)
                {
                    return CpState();
                }
            }

            // With a single entry there is nothing else to try, so the Error state from CheckPair
            // is returned.
            if (CpSettings().ScriptAddressList.Count < 2)
            {
                return CpState();
            }

            // Round-robin from the next index back to the current one. For example, with Count 3
            // and index 1 it tries 2, wraps to 0, then stops at 1. The first Ready pair becomes
            // the new index; if none is Ready, the last Error state is returned.
            int counter = _lastSuccessScriptIndex + 1;

            while (counter != _lastSuccessScriptIndex)
            {
                if (counter >= CpSettings().ScriptAddressList.Count)
                {
                    counter = 0;
                    continue;
                }

                scriptHttp = CpSettings().ScriptAddressList[counter].HttpAddress;
                scriptHttps = CpSettings().ScriptAddressList[counter].HttpsAddress;

                if (CheckPair(scriptHttp, scriptHttps).WorkState == CheckingProcessorState.WorkStateEnum.Ready)
                {
                    _lastSuccessScriptIndex = counter;
                    return CpState();
                }
                
                counter++;
            }

            return CpState();
        }

        /// <summary>
        /// Outside SimpleCheckMode the https address must also yield an IP, and it is checked
        /// first. Only the IPs from the http address are stored. Any failure resets the state to
        /// Error with empty addresses.
        /// </summary>
        private CheckingProcessorState CheckPair(string scriptHttp, string scriptHttps)
        {
            if (!CpSettings().SimpleCheckMode)
            {
                var ipsHttps = GetMyRealIp(scriptHttps);
                if ((ipsHttps == null) || ipsHttps.Count == 0)
                {
                    CpState().HostIPs = new List<IPAddress>();
                    CpState().CurrentScriptAddressHttp = "";
                    CpState().CurrentScriptAddressHttps = "";
                    CpState().WorkState = CheckingProcessorState.WorkStateEnum.Error;
                    return CpState();
                }
            }

            var ips = GetMyRealIp(scriptHttp);
            if ((ips == null) || ips.Count == 0)
            {
                CpState().HostIPs = new List<IPAddress>();
                CpState().CurrentScriptAddressHttp = "";
                CpState().CurrentScriptAddressHttps = "";
                CpState().WorkState = CheckingProcessorState.WorkStateEnum.Error;
                return CpState();
            }

            CpState().HostIPs = new List<IPAddress>(ips);

            CpState().CurrentScriptAddressHttp = scriptHttp;
            CpState().CurrentScriptAddressHttps = scriptHttps;
            CpState().WorkState = CheckingProcessorState.WorkStateEnum.Ready;
            return CpState();
        }

        /// <summary>
        /// Passes the address to GetRequestWithoutProxy through instance fields, runs it on a
        /// separate below-normal-priority thread, and polls every 100 ms for up to 30 s. Returns
        /// null for an empty address, a timeout, a request error or no regex match.
        /// </summary>
        public List<IPAddress> GetMyRealIp(string scriptAddress)
        {
            if (string.IsNullOrEmpty(scriptAddress))
            {
                return null;
            }

            _defineIpScriptAddress = scriptAddress;

            var done = false;
            var timeout = false;

            var result = new List<IPAddress>(2);
            
            var t = new Thread(GetRequestWithoutProxy)
            {
                Priority = ThreadPriority.BelowNormal
            };
            t.Start();

            var sendTime = DateTime.Now;

            while (!done && !timeout)
            {
                Thread.Sleep(100);

                if (!t.IsAlive)
                {
                    done = true;
                }

                // A timed-out thread is not stopped. It keeps running and still writes
                // _defineIpScriptResponce and _defineIpIsError when it finishes.
                if ((DateTime.Now - sendTime).TotalSeconds > 30 && !done)
                {
                    timeout = true;
                }
            }

            if (!done || _defineIpIsError)
            {
                return null;
            }

            var regIp = new Regex(CpSettings().Clone().RegExpForIp);
            var matches = regIp.Matches(_defineIpScriptResponce);

            for (int i = 0; i < matches.Count; i++)
            {
                result.Add(IPAddress.Parse(matches[i].Value));
            }

            if (result.Count == 0)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// HTTP/1.1 GET for the script's path, port and scheme (TLS for https), without a proxy.
        /// </summary>
        public void GetRequestWithoutProxy()
        {
            // Cleared first, so a failed request leaves an empty response rather than a stale one.
            _defineIpScriptResponce = "";
            try
            {
                var uri = new Uri(_defineIpScriptAddress);

                string result = null;
                // Uri fills in port 80 or 443 when the address has no explicit port.
                using (var client = new TcpClient(uri.Host, uri.Port))
                {
                    using (var networkStream = OpenScriptStream(client, uri))
                    {
                        // Disposing the writer also closes the network stream, which is why the
                        // reader is nested inside the writer block and reads before that close.
                        using (var writer = new StreamWriter(networkStream))
                        {
                            // The request is written by hand. "Connection: close" makes the server
                            // end the connection after replying, so ReadToEnd returns the whole
                            // raw response, headers included.
                            writer.WriteLine("GET {0} HTTP/1.1", uri.PathAndQuery);
                            writer.WriteLine("Host: {0}", uri.Host);
                            writer.WriteLine("Connection: close");
                            writer.WriteLine(string.Empty);
                            writer.Flush();

                            using (var reader = new StreamReader(networkStream))
                            {
                                result = reader.ReadToEnd();
                            }
                        }
                    }
                }

                var regIp = new Regex(@"(\d{1,3}\.){3}\d{1,3}");
                var matches = regIp.Matches(result);
                if (matches.Count > 0)
                {
                    _defineIpScriptResponce = matches[matches.Count - 1].Value;
                    _defineIpIsError = false;
                }
                else
                {
                    _defineIpIsError = true;
                }
            }
            catch
            {
                // Any failure (DNS, connect, TLS handshake, read, or a null result) is reported
                // only through this flag.
                _defineIpIsError = true;
            }
        }

        /// <summary>
        /// A non-https scheme gets the plain socket stream. For https the stream is wrapped in
        /// SslStream with default certificate validation, and a failed handshake throws into the
        /// caller's catch.
        /// </summary>
        private static Stream OpenScriptStream(TcpClient client, Uri uri)
        {
            Stream stream = client.GetStream();
            if (uri.Scheme != Uri.UriSchemeHttps)
            {
                return stream;
            }
            var ssl = new SslStream(stream);
            ssl.AuthenticateAsClient(uri.Host);
            return ssl;
        }

        /// <summary>
        /// Adds the tasks the CheckingInstance already holds to those still queued here.
        /// </summary>
        public int GetTaskSize()
        {
            lock (_tasks)
            {
                return _checkingInstance.AllTaskSize + _tasks.Count;
            }
        }

        public void CanWork(bool isCanWork)
        {
            _checkingInstance.IsCanWork = isCanWork;
        }

        /// <summary>
        /// Returns the live queue, not a copy, and the other methods here lock on this same object
        /// when they use it.
        /// </summary>
        public Queue<ProxyData> Tasks()
        {
            return _tasks;
        }

        public int TasksCount()
        {
            return _tasks.Count;
        }

        public Queue<ProxyData> Solutions()
        {
            return _solutions;
        }

        public List<CheckRuleData> Rules()
        {
            return _rules;
        }

        /// <summary>
        /// Returns the shared object itself, so callers see, and can change, what GetState and
        /// SetState write.
        /// </summary>
        public CheckingProcessorState CpState()
        {
            return _cpState;
        }

        public CheckingProcessorSettings CpSettings()
        {
            return _cpSettings;
        }

        public void SetInitInfo(int pid, string path)
        {
            _parentId = pid;
            _parentExePath = path;
        }

        /// <summary>
        /// Copies fields into the existing object so references from CpState stay valid. The
        /// HostIPs list is taken by reference from the caller.
        /// </summary>
        public void SetState(CheckingProcessorState state)
        {
            _cpState.CurrentScriptAddressHttp = state.CurrentScriptAddressHttp;
            _cpState.CurrentScriptAddressHttps = state.CurrentScriptAddressHttps;
            _cpState.HostIPs = state.HostIPs;
            _cpState.WorkState = state.WorkState;
        }

        public int GetParentId()
        {
            return _parentId;
        }

        public string GetParentPath()
        {
            return _parentExePath;
        }

        /// <summary>
        /// Does no work and always reports true.
        /// </summary>
        public bool Run()
        {
            return true;
        }

        /// <summary>
        /// The process is killed before the return, so a remote caller does not get true back.
        /// </summary>
        public bool Destroy()
        {
            Process.GetCurrentProcess().Kill();
            return true;
        }

        /// <summary>
        /// Sets IsClearTasks on the instance while holding the _tasks lock, then empties both
        /// queues.
        /// </summary>
        public void ClearTasks()
        {
            lock (_tasks)
            {
                _checkingInstance.IsClearTasks = true;
                _tasks.Clear();    
            }

            lock (_solutions)
            {
                _solutions.Clear();
            }
        }

        /// <summary>
        /// Drains the queue under its lock, so each result is handed out once. An empty queue gives
        /// an empty list, not null.
        /// </summary>
        public List<ProxyData> GetSolutions()
        {
            lock (_solutions)
            {
                var result = new List<ProxyData>();

                if (_solutions.Count == 0)
                {
                    return result;
                }

                result.AddRange(_solutions);
                _solutions.Clear();
                return result;
            }
        }

        /// <summary>
        /// A null list throws on Count. An empty batch returns early and does not refresh
        /// _lastTaskTime, so it does not postpone the idle exit.
        /// </summary>
        public void SetTasks(List<ProxyData> newTasks)
        {
            lock (_tasks)
            {
                if (newTasks.Count == 0)
                {
                    return;
                }

                _lastTaskTime = DateTime.Now;
                foreach (var proxyData in new List<ProxyData>(newTasks))
                {
                    _tasks.Enqueue(proxyData);
                }
            }
        }

        /// <summary>
        /// A null list leaves the current rules unchanged. Otherwise the old rules are replaced
        /// entirely.
        /// </summary>
        public void SetCheckRules(List<CheckRuleData> rules)
        {
            lock (_rules)
            {
                if (rules == null)
                {
                    return;
                }
                _rules.Clear();

                _rules.AddRange(rules);
            }
        }

        /// <summary>
        /// A ThreadCount of 0 discards every queued task.
        /// </summary>
        public void SetSettings(CheckingProcessorSettings settings)
        {
            lock (_cpSettings)
            {
                _cpSettings = settings;
            }

            if (_cpSettings.ThreadCount == 0)
            {
                _tasks.Clear();
            }
        }

        /// <summary>
        /// Does nothing; a call that completes shows the pipe and process are responding.
        /// </summary>
        public void IsAlive()
        {
        }

        #endregion

        #region Client methods

        private readonly Timer _relaxTimer;
        private int _parentId;
        private string _parentExePath;
        private string _defineIpScriptAddress;
        private string _defineIpScriptResponce;
        private bool _defineIpIsError;
        private int _lastSuccessScriptIndex = 0;

        public static ICheckingInteraction Init(int id, int index)
        {
            var part = "";
            var hostInfo = new HostInfo
            {
                HostAdresses = new[] { new Uri(@"net.pipe://localhost/PC" + index) },
                HostType = typeof(CheckingProcessor),
                HostObj = new CheckingProcessor(),
                EndPointAdresses = new[] { part + @"Worker" + index },
                EndPointType = typeof(ICheckingProcessor),
                CloseTimeout = new TimeSpan(0, 20, 0),
                ReceiveTimeout = new TimeSpan(0, 20, 0),
                SendTimeout = new TimeSpan(0, 20, 0)
            };

            try
            {
                ServiceHost host;
                NetNamedPipeBinding nmpBinding;
                
                if (WcfHelper.CreateHost(out host, out nmpBinding, hostInfo))
                {
                    if(id != Process.GetCurrentProcess().Id) ((CheckingProcessor)host.SingletonInstance).ParentId = id;
                    _checkingInstance = new CheckingInstance(_streamManager, (CheckingProcessor)host.SingletonInstance);
					_streamManager.StartStream(_checkingInstance, "CheckingInstance", null, true, ApartmentState.STA, 64 * 1024);
                    return _checkingInstance;
                }

                // A false result from CreateHost becomes an exception, so it reaches the same
                // logging and kill path below.
                throw new Exception("Could not initialize CheckingProcessor service.");
            }
            catch (Exception ex)
            {
                var log = string.Format(DllCheckingProcessorStringResources.ошибка_инициализация_чекинг_проце, ex.Message, ex.StackTrace);
                LogManager.GetCurrentClassLogger().Fatal(log);
                var inner = ex.InnerException;

                // Logs each nested inner exception in turn, outermost first.
                while (inner != null)
                {
                    log = string.Format(DllCheckingProcessorStringResources.ошибка_инициализация_чекинг_проце, inner.Message, inner.StackTrace);
                    LogManager.GetCurrentClassLogger().Fatal(log);
                    inner = inner.InnerException;
                }

                log = string.Format(DllCheckingProcessorStringResources.не_удалось_создать_чекинг_процесс);
                LogManager.GetCurrentClassLogger().Fatal(log);
                Process.GetCurrentProcess().Kill();
                return null;
            }
        }

        #endregion
    }
}
