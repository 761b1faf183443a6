/*
 * Hosts a single-instance WCF service that runs HTTP downloads and reports results and
 * request/response events back over a callback channel. StartWorker opens the host, starts a
 * once-per-second watchdog, then connects to the callback endpoint. DownloadDirectly queues each
 * download and returns at once; the result arrives later through SetResult, keyed by the
 * transaction GUID. Two Interlocked counters, shared by concurrent calls, track downloads in
 * flight and downloads ever started. The watchdog kills the process when the parent exits, or when
 * over 100000 downloads have started and none is running.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Global.WcfHelpers;
using NLog;
using CyneRex.EventArguments.TrafficMonitor;
using CyneRex.InterfacesLibrary;
using CyneRex.InterfacesLibrary.Enums.Http;
using HttpExecutor;
using Global.Http;
using Global.Browser;
using Global.Utilities;

/// <summary>
/// Single instance with Multiple concurrency means every call shares this object's fields on
/// parallel threads, which is why the counters use Interlocked.
/// </summary>
[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true, UseSynchronizationContext = false)]
internal sealed class HttpExecutorWorkerService : IHttpExecutorWorker, IWcfService
{
    #region Members

    private ServiceHost Host;
    private Process _parentProcess;
    private WcfKeeper<IHttpExecutorHost> _callBackWcfKeeper;
    private string _hostUniId;
    /// <summary>
    /// Downloads started but not yet reported back; it is decremented only after SetResult
    /// succeeds.
    /// </summary>
    private long _downloadsCount;
    /// <summary>
    /// Incremented on every DownloadDirectly call and never decremented, so it is a lifetime total;
    /// above 100000 it marks the worker for exit.
    /// </summary>
    private long _connectedLock;
    private uint _callbackPort;
    private readonly Logger Log = LogManager.GetCurrentClassLogger();
    #endregion Members

    #region .Ctor

    public HttpExecutorWorkerService() { }
    
    public static HttpExecutorWorkerService Instance = new HttpExecutorWorkerService();

    #endregion .Ctor

    #region Public

    public Task StartWorker(int parentProcessId, string endPointAdress, uint callbackPort)
    {
        _callbackPort = callbackPort;
        Uri[] baseAddresses = new[] { new Uri(string.Format(StringResolver.ResolveString(-41752652), parentProcessId, callbackPort)) };
        var hostInfo = new HostInfo
        {
            HostAdresses = baseAddresses,
            HostType = typeof(HttpExecutorWorkerService),
            HostObj = this,
            EndPointAdresses = new[] { StringResolver.ResolveString(-41752583) },
            EndPointType = typeof(IHttpExecutorWorker),
            CloseTimeout = new TimeSpan(0, 20, 0),
            ReceiveTimeout = new TimeSpan(48, 0, 0),
            SendTimeout = new TimeSpan(0, 20, 0),
            OverrideBufferSize = int.MaxValue,
        };

        string adress = baseAddresses.First()?.ToString();
        // Joins the base address and the single endpoint address with a separator;
        // ConnectToCallbackHost sends this value to the callback host.
        _hostUniId = adress + StringResolver.ResolveString(-41752606) + hostInfo.EndPointAdresses.First();

        ServiceHost h = null;
        if (WcfHelper.CreateHost(out h, hostInfo))
        {
            Host = h;
        }
        else
        {
            Log.Fatal(StringResolver.ResolveString(-41752806));
            // Without a host the worker cannot be reached, so the process terminates instead of
            // returning.
            Process.GetCurrentProcess().Kill();
        }

        // Must be set before WatchDogTask is called, because its first check runs synchronously
        // inside that call and a null parent would kill the process at once. GetProcessById throws
        // ArgumentException if the parent is no longer running.
        _parentProcess = Process.GetProcessById(parentProcessId);
        var task = WatchDogTask();

        ConnectToCallbackHost(endPointAdress);

        return task;
    }

    private void ConnectToCallbackHost(string endPointAdress)
    {
        var ch = new ChannelInfo
        {
            EndPointAdress = endPointAdress,
            ConnectTriesCount = 6,
            ReceiveTimeout = new TimeSpan(0, 20, 0),
            SendTimeout = new TimeSpan(0, 20, 0),
            OperationTimeout = new TimeSpan(0, 1, 0),
            MaxConnections = 1000
        };

        if (!WcfHelper.CreateChannel(out _callBackWcfKeeper, ch))
        {
            Log.Debug(StringResolver.ResolveString(-41752792));

            Process.GetCurrentProcess().Kill();
        }

        try
        {
            // Registers this worker with the callback host by _hostUniId; an exception is
            // swallowed, and the watchdog then governs the worker's lifetime.
            _callBackWcfKeeper.Service.ConnectToWorker(_hostUniId);
        }
        catch
        {

        }
    }

    private async Task WatchDogTask()
    {
        while (true)
        {
            try
            {
                if (_parentProcess == null || _parentProcess.HasExited)
                    Process.GetCurrentProcess().Kill();

                // Example: after 100001 DownloadDirectly calls, the worker keeps serving until
                // _downloadsCount falls to 0, then is killed within about a second.
                if (Interlocked.Read(ref _connectedLock) > 100000 && Interlocked.Read(ref _downloadsCount) == 0)
                    Process.GetCurrentProcess().Kill();
            }
            catch (Exception exception)
            {
                Log.Debug(exception, StringResolver.ResolveString(-41752676));
                LogManager.Flush();
                // Any exception from the checks, such as from HasExited on the process handle,
                // also ends the process once the log is flushed.
                Process.GetCurrentProcess().Kill();
            }

            await Task.Delay(1000).ConfigureAwait(false);
        }
    }

    #endregion Public

    #region IHttpExecutorWorker

    public void IsAlive()
    {
    }

    /// <summary>
    /// workerId is the callback port. exitScheduled uses the same over-100000 threshold as the
    /// watchdog.
    /// </summary>
    public (uint workerId, bool exitScheduled) GetStatus() => (_callbackPort, Interlocked.Read(ref _connectedLock) > 100000);

    /// <summary>
    /// Returns the callback port immediately. The download runs in an unawaited task, and its
    /// outcome reaches the caller only through SetResult with transactionGUID.
    /// </summary>
    public uint DownloadDirectly(ParseData data, Guid transactionGUID, bool allowExceptions = false, bool ignoreDomains = false, Func<bool> stoppingFlag = null, bool processExceptionallyIfStopping = true)
    {
        Interlocked.Increment(ref _downloadsCount);
        Interlocked.Increment(ref _connectedLock);

        var task = Task.Run(() =>
        {
            string resourceContent = string.Empty;
            byte[] rawResourceData = null;
            int statusCode = 0;
            bool anyExceptions = false;
            string statusReason = null;
            string address = string.Empty;
            
            byte[] cookies = null;

            try
            {
                // AfterTransfer runs on the received data before its client setting is examined.
                data.AfterTransfer();

                // Only ChromiumClient (the Chilkat executor) and DotnetClient are handled. Any
                // other setting throws, the catch logs it, and the finally still reports a result
                // with status code 0.
                switch (data.HttpClientSetting)
                {
                    case HttpClientSettings.ChromiumClient:
                        ResourceExecutorChilkat.Instance.DownloadDirectly(data, out resourceContent,
                            out rawResourceData,
                            out statusCode, out anyExceptions, out statusReason, out address, allowExceptions,
                            ignoreDomains,
                            stoppingFlag, processExceptionallyIfStopping);
                        break;
                    case HttpClientSettings.DotnetClient:
                        ResourceExecutorDaltaNor.Instance.DownloadDirectly(data, out resourceContent,
                            out rawResourceData,
                            out statusCode, out anyExceptions, out statusReason, out address, allowExceptions,
                            ignoreDomains,
                            stoppingFlag, processExceptionallyIfStopping);
                        break;
                    default:
                        throw new Exception(StringResolver.ResolveString(-41754612));
                }

                // Cookies are exported only on success, and stay null when the data has no cookie
                // container.
                cookies = data.CookieContainer?.Export();

                return;
            }
            catch (Exception e)
            {
                Log.Debug(e, StringResolver.ResolveString(-41754581));
            }
            finally
            {
                // The finally runs on success and failure alike, so every transaction gets a
                // SetResult. On failure it sends whatever values were set before the exception.
                try
                {
                    AttemptMakerHelper.AttemptAction(() =>
                    _callBackWcfKeeper.Service.SetResult(transactionGUID, resourceContent, rawResourceData, statusCode,
                            anyExceptions,
                            statusReason, address, cookies), null, 10);

                    // The in-flight count drops only after delivery. If SetResult still throws,
                    // the process is killed and this count is never decremented.
                    Interlocked.Decrement(ref _downloadsCount);
                }
                catch (Exception exception)
                {
                    Log.Fatal(exception, StringResolver.ResolveString(-41754539));
                    Process.GetCurrentProcess().Kill();
                }
            }
        });

        return _callbackPort;
    }

    public void EnablePool(int port)
    {
    }

    public void ClosePool(int port)
    {
        // Passes the port to the Chilkat connection pool for the calling thread.
        HttpConnectionPoolChilkat.Instance.CloseConnectionsForCurrentThread(port);
    }

    #endregion IHttpExecutorWorker

    public void HandleRequestNotify(RequestNotifyEventArgs e, ParseData data)
    {
        void Act()
        {
            _callBackWcfKeeper.Service.OnRequestNotify(e);
        }

        // Events are forwarded only when the data does not suppress observer events, with
        // AttemptAction given 3 here against 10 for results.
        if (!data.IgnoreObserverEvents)
            AttemptMakerHelper.AttemptAction(Act, null, 3);
    }

    public void HandleResponseNotify(ResponseNotifyEventArgs e, ParseData data)
    {
        void Act()
        {
            _callBackWcfKeeper.Service.OnResponseNotify(e);
        }

        if (!data.IgnoreObserverEvents)
            AttemptMakerHelper.AttemptAction(Act, null, 3);
    }
}
