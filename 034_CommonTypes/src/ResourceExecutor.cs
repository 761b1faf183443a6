/*
 * Runs a named-pipe WCF host that hands HTTP download jobs to a separate HttpExecutor.exe child
 * process and waits for the results to come back through callbacks. Download registers a
 * WorkerTask under a new Guid and sends the job to the worker. The worker later calls SetResult
 * with that Guid, which completes the waiting task. A background loop checks the worker every
 * second and starts a new one whenever it has exited or reports a scheduled exit, and jobs held by
 * a dead worker are failed. Each new worker calls ConnectToWorker, which replays the thread ids
 * registered through EnablePool before the connection is used.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Global;
using Global.Browser;
using Global.Http;
using Global.SettingsManager;
using Global.Utilities;
using Global.WcfHelpers;
using NLog;
using CyneRex.EventArguments.TrafficMonitor;
using CyneRex.InterfacesLibrary;
using CyneRex.InterfacesLibrary.Enums.Http;
using CyneRex.Platform.Async;
using CyneRex.Platform.Runtime;

namespace CommonTypes
{
    /// <summary>
    /// With a single instance and multiple concurrency, every caller and every worker callback
    /// share this one object at the same time, which is why jobs and thread ids are kept in
    /// concurrent dictionaries.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true, UseSynchronizationContext = false)]
    public class ResourceExecutor : IHttpExecutorHost, IWcfService
    {     
        #region Поля

        private Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// A pending job slot. WorkerId stays null until the worker accepts the job and returns its
        /// id. The completion source is completed either by SetResult from the worker or by
        /// ClearAwaitableTasksAsync with a "worker process died" error.
        /// </summary>
        internal class WorkerTask
        {
            public WorkerTask()
            {
                WorkerId = null;
                TaskCompletionSource = new TaskCompletionSource<(string, byte[], int, bool, string, string, byte[])>();               
            }
            public uint? WorkerId { get; set; }
            public TaskCompletionSource<(string result, byte[] bytes, int respCode, bool timeoutExpired, string cookie, string error, byte[] cookieBytes)> TaskCompletionSource { get; private set; }
        }
        /// <summary>
        /// Keyed by the Guid sent with each job. Download removes an entry once its result arrives,
        /// and ClearAwaitableTasksAsync removes entries held by a dead worker.
        /// </summary>
        private ConcurrentDictionary<Guid, WorkerTask> _awaitableTasks = new ConcurrentDictionary<Guid, WorkerTask> ();
        /// <summary>
        /// Managed thread ids registered through EnablePool; only the keys are used.
        /// ConnectToWorker sends them again to each newly connected worker, so pool settings
        /// survive a worker restart.
        /// </summary>
        private ConcurrentDictionary<int, bool> _threadsAllowedToThreadPool = new ConcurrentDictionary<int, bool>();



        /// <summary>
        /// The full callback endpoint of this host, passed on the command line of every worker so
        /// the worker can call ConnectToWorker and SetResult.
        /// </summary>
        private string _address;
        private static ServiceHost _host;
        private Process _workerProcess;
        private WcfKeeper<IHttpExecutorWorker> _workerWcfConnection;
        #endregion


        #region Синглтон 
        public static ResourceExecutor Instance { get => _instance.Value; }
        /// <summary>
        /// Lazy, so the WCF host is created and the watcher loop registered on the first access to
        /// Instance.
        /// </summary>
        private static Lazy<ResourceExecutor> _instance = new Lazy<ResourceExecutor>(() => { return new ResourceExecutor(); });        
        private ResourceExecutor()
        {
            // The pipe name includes the current process id, so several host processes on one
            // machine get distinct addresses.
            var baseAddresses = new Uri[] { new Uri($"net.pipe://localhost/{Variables.GetProductState()}_HttpExecutorHost_{Process.GetCurrentProcess().Id}") };
            var endPointAdresses = new string[] { "HttpExecutorHost" };            
            var hostInfo = new HostInfo()
            {
                HostAdresses = baseAddresses,
                HostType = typeof(ResourceExecutor),
                HostObj = this,
                EndPointAdresses = endPointAdresses,
                EndPointType = typeof(IHttpExecutorHost),
                CloseTimeout = new TimeSpan(0, 20, 0),
                ReceiveTimeout = new TimeSpan(48, 0, 0),
                SendTimeout = new TimeSpan(0, 20, 0),
                OverrideBufferSize = int.MaxValue
            };

            _address = baseAddresses.First()?.ToString() + "/" + hostInfo.EndPointAdresses.First();
            if (WcfHelper.CreateHost(out var host, hostInfo))
                _host = host;
            else            
                _log.Fatal("Could not initialize HttpExecutorHost.");
           
            // Registers the supervision loop that launches the first worker and keeps one running
            // afterwards.
            RuntimeContext.GetRequiredService<IBackgroundTaskManager>().Add(WorkerWatcher);
            
        }
        /// <summary>
        /// Ticks once per second. The delay uses the runtime cancellation token, so cancelling that
        /// token ends the loop through the rethrown exception.
        /// </summary>
        private async ValueTask WorkerWatcher()
        {
            while (true)
            {
                try
                {
                    // With no process yet, or one that has exited, jobs of the current worker id
                    // are cleared in the background, and then a worker with the next id is
                    // started.
                    if (ShouldStartNewWorker(_workerProcess))
                    {
                        RuntimeContext.GetRequiredService<IBackgroundTaskManager>().Add(() => ClearAwaitableTasksAsync(_workerId));
                        await StartNewWorker();

                    }  
                    else if (ActiveWorkerShouldReboot)
                    {
                        // The worker that is rebooting may still finish its jobs, so its tasks are
                        // cleared only once its process is seen to exit, while the replacement
                        // starts at once.
                        ClearTasksWhenProcessDies(_workerProcess, _workerId);
                        await StartNewWorker();
                    }
                }
                catch(Exception exc)
                {
                    _log.Debug(exc, "ResourceExecutor in WorkerWatcher");
                }
                try
                {
                    await Task.Delay(1000, RuntimeContext.Current.CancellationToken).ConfigureAwait(false);
                }
                catch (Exception exc)
                {
                    throw;
                }
                
            }
        }

        
        #endregion

        #region Callback functions
        /// <summary>
        /// Snapshots all jobs. Each pass fails the jobs owned by workerId, and keeps watching only
        /// the jobs that are still unassigned and still present. Example: the snapshot holds A (id
        /// 3) and B (null), with workerId 3. A is failed and removed, and B is checked again a
        /// second later. If B has since been given id 3, it is failed too; if it finished and was
        /// removed, or was given another id, it drops out. The loop ends when nothing is left to
        /// watch.
        /// </summary>
        private async ValueTask ClearAwaitableTasksAsync(uint workerId)
        {
          
            var currentKeys = _awaitableTasks.ToList();
            while (true)
            {
                var tasksToWait = currentKeys.Where(x => x.Value.WorkerId == null && _awaitableTasks.ContainsKey(x.Key)).ToList();
                var tasksInProcess = currentKeys.Where(x => x.Value.WorkerId == workerId).ToList();

                tasksInProcess.ForEach(kvp =>
                {
                    // TrySetResult leaves alone a job whose result has already been set by the
                    // worker.
                    kvp.Value.TaskCompletionSource.TrySetResult(("", null, 0, false, "", "worker process died", null));
                    _awaitableTasks.TryRemove(kvp.Key, out _);
                });

                if (tasksToWait.Count == 0)
                    break;
                await Task.Delay(1000, RuntimeContext.Current.CancellationToken).ConfigureAwait(false);
                currentKeys = tasksToWait; //only wait for tasks that wasn't executes
            }
        }
        /// <summary>
        /// Polls the given process every two seconds, whatever the outcome of a pass, until it has
        /// exited or can no longer be read, then clears the jobs of the given worker id.
        /// </summary>
        private async ValueTask ClearTasksWhenProcessDies(Process processToWatch, uint workerIdToClear)
        {
            while (true)
            {
                try
                {
                    if (ShouldStartNewWorker(processToWatch))
                    {
                        ClearAwaitableTasksAsync(workerIdToClear);
                        break;
                    }
                }
                catch (Exception exc)
                {
                    _log.Debug(exc, "ResourceExecutor in ClearTasksIfProcessDies");
                }
                finally
                {
                    await Task.Delay(2000).ConfigureAwait(false);
                }
            }
        }
        private bool ShouldStartNewWorker(Process processToWatch)
        {
            try
            {
                // A null process means no worker has been launched yet.
                return processToWatch == null || processToWatch.HasExited;
            }
            catch (Exception exc)
            {
                _log.Trace(exc, "ResourceExecutor in ShouldStartNewWorker");
                // An exception when reading the process is treated as a dead worker, so a new one
                // is started.
                return true; //assume that we cannot access to the workerProcess if the exception has occured => worker process is dead
            }
                                            
        }
        private async Task StartNewWorker()
        {
            // The id is incremented before it is passed, so the first worker gets id 1.
            // _workerWcfConnection keeps pointing at the previous worker until the new process
            // calls ConnectToWorker.
            _workerProcess = new Process()            
            {
                StartInfo = new ProcessStartInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "HttpExecutor.exe"))
                {
                    WorkingDirectory = System.Windows.Forms.Application.StartupPath,
                    CreateNoWindow = true,
                    UseShellExecute = false,                                       
                    Arguments = $@"--address=""{_address}"" --pid={Process.GetCurrentProcess().Id} --id={++_workerId} " + $@"--settings-path=""{SettingsLocationManager.Instance.BaseLocation}"""
                }                
            };
            
            _workerProcess.Start();
            
            // This 15 second pause keeps the watcher from judging or restarting the fresh worker
            // before it has had time to start and connect back.
            await Task.Delay(15000).ConfigureAwait(false);
        }
        /// <summary>
        /// True only when the connected worker reports exitScheduled and its id equals the latest
        /// launched id. A missing connection or a failed call reads as false, which leaves a broken
        /// worker to the process-exit check.
        /// </summary>
        private bool ActiveWorkerShouldReboot
        {
            get
            {
                try
                {
                    var res = _workerWcfConnection?.Service.GetStatus();
                    if (res == null)
                        return false;
                    var (workerId, _) = res.Value;
                    if (res.Value.exitScheduled && workerId == _workerId)
                        return true;
                }
                catch
                {                    
                }
                return false;
            }            
        }      
        /// <summary>
        /// Polls every 100 ms, with no timeout, until a connection exists and answers IsAlive.
        /// </summary>
        private async Task WaitForWorker()
        {
            while(_workerWcfConnection == null || !WorkerIsAlive())
                await Task.Delay(100);
        }       
        private bool WorkerIsAlive()
        {
            try
            {
                _workerWcfConnection.Service.IsAlive();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region HttpExecutorHost impl
        /// <summary>
        /// Executes request to worker child and blocks calling thread (awaiter).        
        /// </summary>
        /// <param name="data">parseData file from client</param>
        public void DownloadDirectly(ParseData data, out string result, out byte[] bytes, out int respCode, out bool timeoutExpired, out string cookie, out string error,
            bool needThread = false, bool needDoEvents = false, Func<bool> checkFunc = null, bool useLegacyMultipartHandler = true)
        {
            bool useChromiumClient = GlobalSettings.Settings.ReadSetting<bool>("ZennoPoster", "Http", "ZennoClient", false, false);
            // The setting decides the client only when the request does not already name one of
            // the two known clients.
            if (data.HttpClientSetting != HttpClientSettings.DotnetClient && data.HttpClientSetting != HttpClientSettings.ChromiumClient)
                data.HttpClientSetting = useChromiumClient ? HttpClientSettings.ChromiumClient : HttpClientSettings.DotnetClient;
            if (needThread)
            {
                // Polling path: the calling thread sleeps in 15 ms steps, or 50 ms steps while
                // pumping window messages, and checkFunc returning true stops the wait early.
                var task = Download(data, useLegacyMultipartHandler);
                var baseMs = needDoEvents ? 50 : 15;
                while (!task.IsCompleted && !task.IsFaulted)
                {
                    Thread.Sleep(baseMs);
                    if (needDoEvents)
                        System.Windows.Forms.Application.DoEvents();
                    if (checkFunc != null && checkFunc.Invoke())
                        break;
                }
                if (task.IsCompleted)
                {
                    (result, bytes, respCode, timeoutExpired, cookie, error, _) = task.Result;
                    return;
                }
                else if (task.IsFaulted)                
                    throw task.Exception;
                else
                {
                    // Reached when checkFunc ends the wait. The job itself is not cancelled and
                    // stays registered until the worker answers or is cleared.
                    timeoutExpired = true;
                    (result, bytes, respCode, cookie, error) = ("", null, 0, null, "timeout");
                    return;
                }
            }
            (result, bytes, respCode, timeoutExpired, cookie, error, _) = Download(data, useLegacyMultipartHandler).Result;
            return;
        }

        /// <summary>
        /// A method that HttpExecutorWorker will call to 'return' a result after a job from HttpExecutorHost (.Download) 
        /// </summary>
        /// <param name="guid">Guid which was used to queue a task</param>
        /// <param name="result">http response</param>
        public void SetResult(Guid guid, string result, byte[] bytes, int respCode, bool timeoutExpired, string cookie, string error, byte[] cookieBytes)
        {
            // A Guid that is not in the map belongs to a job that has already been removed, so
            // this late result is dropped.
            if (!_awaitableTasks.ContainsKey(guid))
            {
                _log.Debug("wtf, no such guid is present in ResourceExecutor.SetResult");
                return;
            }
            // Completing the source resumes the Download that is waiting on it, and that Download
            // then removes the entry.
            _awaitableTasks[guid].TaskCompletionSource.SetResult((result, bytes, respCode, timeoutExpired, cookie, error, cookieBytes));
        }           

        /// <summary>
        /// Method that sends data to HttpExecutorWorker and awaits its result.
        /// </summary>
        /// <param name="data">Data to deliver</param>
        private async Task<(string result, byte[] bytes, int respCode, bool timeoutExpired, string cookie, string error, byte[] cookieBytes)> Download(ParseData data, bool useLegacyMultipartHandler)
        {
            try
            {
                await WaitForWorker();
                // Tells the data whether any request or response notification handler is
                // subscribed.
                data.BeforeTransfer(RequestNotify != null || ResponseNotify != null);           
                Guid guid = Guid.NewGuid();
                if (_awaitableTasks.ContainsKey(guid))
                {
                    var error = $"wtf, Guid in ResourceExecutor.Download is not unique";
                    _log.Debug(error);
                    return ("", null, 0, false, "", error, null);
                }
                var tmpTask = new WorkerTask();            
                // Registered before the job is sent, so a SetResult that arrives before
                // DownloadDirectly returns still finds its entry.
                _awaitableTasks.TryAdd(guid, tmpTask);
                try
                {
                    // The worker returns its own id, which ties the job to that worker so it can
                    // be failed if the worker dies.
                    tmpTask.WorkerId = AttemptMakerHelper.AttemptAction(() => _workerWcfConnection.Service.DownloadDirectly(data, guid, useLegacyMultipartHandler: useLegacyMultipartHandler));           
                }
                catch //worker ptocess died?
                {
                    _awaitableTasks.TryRemove(guid, out _);
                    // If sending failed but the result had already arrived, that result is used;
                    // otherwise the exception goes to the outer catch.
                    if (!tmpTask.TaskCompletionSource.Task.IsCompleted)
                        throw;
                }        
                var val = await tmpTask.TaskCompletionSource.Task.ConfigureAwait(false);
                _awaitableTasks.TryRemove(guid, out _);
                // The seventh item is cookieBytes, which is passed back to the data after the
                // transfer.
                data.AfterTransfer(val.Item7);
                return val;
            }
            catch (Exception exc)
            {
                _log.Debug(exc, "in Download");
                // Callers of Download get failures as a tuple with an empty result, status 0 and
                // the exception message in error, not as an exception.
                return ("", null, 0, false, "", exc.Message, null);
            }
        }
        /// <summary>
        /// Called over WCF by each newly started worker with its own endpoint. The connection
        /// retries up to six times, and each operation has a one-minute timeout.
        /// </summary>
        public void ConnectToWorker(string address)
        {
            var client = new ChannelInfo()
            {
                EndPointAdress = address,
                ConnectTriesCount = 6,
                ReceiveTimeout = new TimeSpan(0,20,0),
                SendTimeout = new TimeSpan(0, 20, 0),
                OperationTimeout = new TimeSpan(0, 1, 0),
                MaxConnections = 1000
                
            };            
            try
            {
                if (WcfHelper.CreateChannel<IHttpExecutorWorker>(out var connection, client))
                {
                    // Sends each registered thread id to the new worker before the connection is
                    // published. A failure for one id is ignored, so it does not stop the others.
                    _threadsAllowedToThreadPool.Keys.ToList().ForEach(x => 
                    { 
                        try 
                        { 
                            connection.Service.EnablePool(x); 
                        } 
                        catch { } 
                    });
                    // From here on, WaitForWorker, Download, EnablePool and ClosePool all use this
                    // worker.
                    _workerWcfConnection = connection;
                }
                else
                    _log.Fatal("HttpExecutorHost: failed to connect to worker");
            }
            catch (Exception exc)
            {
                _log.Fatal(exc, "HttpExecutorHost: ConnectToWorker");
            }
        }



        #endregion

        #region IWcfServiceImpl
        /// <summary>
        /// Empty on purpose: the call completing is itself the liveness signal.
        /// </summary>
        public void IsAlive()
        { }      
        #endregion        

        #region IHttpExecutorHostImpl
        public event EventHandler<RequestNotifyEventArgs> RequestNotify;
        public void OnRequestNotify(RequestNotifyEventArgs e)
        {
            RequestNotify?.Invoke(this, e);
        }
        public event EventHandler<ResponseNotifyEventArgs> ResponseNotify;
        public virtual void OnResponseNotify(ResponseNotifyEventArgs e)
        {
            ResponseNotify?.Invoke(this, e);
        }
        /// <summary>
        /// Count of launched workers, incremented by each StartNewWorker. Its current value
        /// identifies the active worker in ActiveWorkerShouldReboot and in job cleanup.
        /// </summary>
        private uint _workerId = 0;
        /// <summary>
        /// Keyed by the calling managed thread id, so ClosePool must run on the same thread to undo
        /// it. The id is recorded first, so a worker that connects later still receives it. The
        /// thread then blocks until a worker is ready.
        /// </summary>
        public void EnablePool()
        {
            int threadId = Thread.CurrentThread.ManagedThreadId;
            _threadsAllowedToThreadPool.TryAdd(threadId, true);
            WaitForWorker().Wait();
            AttemptMakerHelper.AttemptAction(() => { _workerWcfConnection.Service.EnablePool(threadId); });
        }      
        /// <summary>
        /// Removes the calling thread's id so later workers do not receive it, then waits for a
        /// worker and forwards the close to it.
        /// </summary>
        public void ClosePool()
        {            
            int threadId = Thread.CurrentThread.ManagedThreadId;
            _threadsAllowedToThreadPool.TryRemove(threadId, out _);
            WaitForWorker().Wait();
            AttemptMakerHelper.AttemptAction(() => {_workerWcfConnection.Service.ClosePool(threadId); });
        }
        #endregion
    }
}
