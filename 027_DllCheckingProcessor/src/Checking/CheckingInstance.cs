/*
 * Moves proxy tasks from the processor's shared queue into ProxyStateContainer objects, runs their
 * requests in batches, and returns finished tasks to the processor's solutions queue. On each Main
 * pass it caps active containers at the settings' ThreadCount and builds a batch of CurlWrapper
 * objects. It then blocks until another party takes the batch through GetTasks and calls
 * UpdateResults(true). GetChannelState, GetChannel and UpdateResults(false) form a similar
 * handshake that passes one channel address out. The processor's task queue is the lock for moving
 * work in and for the clear flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommonTypes;
using DllCheckingProcessor.Properties;
using NLog;
using CyneRex.StreamManager;
using StreamManager = CyneRex.StreamManager.StreamManager;

namespace DllCheckingProcessor.Checking
{
    public class CheckingInstance : BaseStream, ICheckingInteraction
    {
		private static readonly Logger _log = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Used here only to seed each instance's generator, under its own lock because Random is
		/// not thread-safe.
		/// </summary>
		private static readonly Random _globalRandom = new Random();

        #region Variables

        private readonly ICheckingProcessor _processor;

        public string StaticFileAddress => "http://ajax.googleapis.com/ajax/libs/swfobject/2.2/swfobject.js";
        public string StaticBanAddress => "http://www.google.com/search?q=test";
        
        private CheckingProcessorSettings _cpSettings;
        private CheckingProcessorState _cpState;
        private List<CheckRuleData> _checkRules;
        private readonly List<CurlWrapper> _wrappers = new List<CurlWrapper>();
        /// <summary>
        /// One timestamp per entry of _proxies, in the same order, so DoCheckingLogic can re-test
        /// each container with the time used when the batch was built.
        /// </summary>
        private readonly List<DateTime> _times = new List<DateTime>();
        /// <summary>
        /// A task leaves the processor queue when it enters this list. It goes back to the
        /// processor through the solutions queue, or through the task queue when ThreadCount is 0.
        /// </summary>
        private readonly List<ProxyStateContainer> _proxies = new List<ProxyStateContainer>();

        private readonly ChannelState _channel = new ChannelState();
        /// <summary>
        /// _canGet and _finishCheck drive batch handoff; _canGetChannel and _finishCheckChannel
        /// drive channel lookups. The waiting side sleeps until UpdateResults sets its finish flag.
        /// </summary>
        private bool _canGet;
        private bool _canGetChannel;
        private string _channelAddress;
        private bool _finishCheck;
        private bool _finishCheckChannel;

        /// <summary>
        /// Counts containers still in progress; AllTaskSize also counts finished containers that
        /// have not yet been handed back.
        /// </summary>
        public int WorkSize => _proxies.Count(p => !p.IsDone());

        public int AllTaskSize => _proxies.Count;

        public bool IsCanWork { get; set; }
        public bool IsClearTasks
        {
            get { return _isClearTasks; }
            set
            {
                // A true value sticks only when containers are held, and false always resets the
                // flag. Example: ClearTasks with _proxies empty leaves the flag false, so Main
                // skips both clears.
                lock (_processor.Tasks())
                {
                    if ((_proxies.Count > 0) & value) _isClearTasks = true;
                    if (!value) _isClearTasks = false;
                }
                
            }
        }

        private bool _isClearTasks;

        #endregion

        #region Constructor

        public CheckingInstance(
            StreamManager parentStreemManager,
            ICheckingProcessor processor)
            : base(parentStreemManager)
        {
            _processor = processor;
            IsCanWork = true;
			// Seeding from the shared generator means instances created in quick succession do not
			// get the same time-based seed.
			lock (_globalRandom)
			{
				_rnd = new Random(_globalRandom.Next());
			}
        }

        #endregion

        #region BaseStream methods

        protected override void Prepearing()
        {
            taskQueue.Enqueue(new object());
        }

        protected override void Main()
        {
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;

            // The 1–2 s pause staggers the passes of instances running side by side.
            Thread.Sleep(_rnd.Next(1000, 2000));

            if (isStop)
                return;

            if (!IsCanWork) return;

            //перекидываем в работу прокси

            lock (_processor.Tasks())
            {
                if ((_processor.Tasks().Count == 0) &&
                    (_proxies.Count == 0))
                {
                    //выполнено все
                    return;
                }

                // Settings and state are cloned so the whole pass sees one snapshot even if
                // SetSettings or SetState run meanwhile. Rules are taken by reference.
                _cpSettings = _processor.CpSettings().Clone();
                _cpState = _processor.CpState().Clone();
                _checkRules = _processor.Rules();
				
                // Every held container, finished or not, goes back to the task queue, so nothing
                // held is dropped.
                if (_cpSettings.ThreadCount == 0) //приостановлено
                {
                    //ничего не делаем и возвращаем прокси обратно задания
                    foreach (var container in _proxies)
                    {
                        lock (_processor.Tasks())
                        {
                            _processor.Tasks().Enqueue(container.Data);    
                        }
                    }
                    _proxies.Clear();
                    return; 
                }

                // These are static members, so the snapshot is shared by every
                // ProxyStateContainer.
                ProxyStateContainer.CpSettings = _cpSettings;
                ProxyStateContainer.CpState = _cpState;
                ProxyStateContainer.CheckRules = _checkRules;

                // Fills free slots only. Example: ThreadCount 10 with 7 held and 5 queued dequeues
                // 3 and leaves 2 queued. Next is called once on each new container before it joins
                // a batch.
                while ((_processor.Tasks().Count > 0) && (_proxies.Count < _cpSettings.ThreadCount))
                {
                    var container = new ProxyStateContainer
                    {
                        Data = _processor.Tasks().Dequeue(),
                        AddressHttp = _cpState.CurrentScriptAddressHttp,
                        AddressHttps = _cpState.CurrentScriptAddressHttps,
                        AddressFile = StaticFileAddress
                    };
                    container.AddressBan = container.Data.Settings.AddressBan;
                    _proxies.Add(container);
                    container.Next();
                }
            }

            if (isStop) return;

            //вызываем обнуление если установили прокси
	        if (IsClearTasks)
	        {
	            _proxies.Clear();
				IsClearTasks = false;
	        }


			DoCheckingLogic();

            //вызываем обнуление второй раз если установили прокси чтобы очистить решениня и сразу корректно вернуть задания в очередь
	        if (IsClearTasks)
	        {
	            _proxies.Clear();
				IsClearTasks = false;
	        }

            //ищем выполненное и отдаем их назад
			var list = new List<ProxyStateContainer>();
            lock (_processor.Solutions())
            {
                foreach (var container in _proxies)
                {
                    // Finished containers that IsMayWork rejects for now stay held until a later
                    // pass.
                    if (container.IsDone() && container.IsMayWork(DateTime.Now))
                    {
                        container.Data.UsingData.LastCheckTime = DateTimeUtil.ConvertToUint64(DateTime.Now);
                        _processor.Solutions().Enqueue(container.Data);
                        list.Add(container);
                    } 
                }
            }

            // Removal runs after the loop because removing from _proxies while enumerating it
            // would throw.
            try
            {
                foreach (var container in list)
                {
                    _proxies.Remove(container);
                }
            }
            catch (Exception e)
            {
                _log.Debug(DllCheckingProcessorStringResources.ошибка_удаления_выполненого_задан, e.Message, e.StackTrace);
            }
        }

        #endregion

        #region Utils methods

        /// <summary>
        /// Batches containers that are not done and pass IsMayWork, executes the batch once, then
        /// re-tests each container with its stored time and calls Analize and Next on those that
        /// pass. Example: with three containers where the second is done, _times is [t0,t1,t2] and
        /// the batch holds the first and third.
        /// </summary>
        private void DoCheckingLogic()
        {
            //формируем пачку запросов
            _wrappers.Clear();
            _times.Clear();
            foreach (var container in _proxies)
            {
                _times.Add(DateTime.Now);
                if (!container.IsDone() && container.IsMayWork(_times.Last()))
                {
                    _wrappers.Add(container.Curl);
                }
            }

            //выполняем запросы
            if (_wrappers.Count > 0) Execute();

            for (int i = 0; i < _proxies.Count; i++)
            {
                var container = _proxies[i];
                var time = _times[i];

                if (!container.IsDone() && container.IsMayWork(time))
                {
                    container.Analize();
                    container.Next();
                }
            }
        }

        /// <summary>
        /// Exposes _wrappers through GetTasks and blocks, checking once per second, until
        /// UpdateResults(true) arrives. Without that call the pass never ends.
        /// </summary>
        private void Execute()
        {
            _finishCheck = false;
            _canGet = true;
            while (!_finishCheck)
            {
                Thread.Sleep(1000);
            }
        }

        #endregion

        #region ICheckingInteraction Members

        /// <summary>
        /// Blocks like Execute until UpdateResults(false) arrives, and returns the shared _channel
        /// object rather than a copy.
        /// </summary>
        public ChannelState GetChannelState(string address)
        {
            //могут использовать только главные задания
            _channelAddress = address;
            _finishCheckChannel = false;
            _canGetChannel = true;
            while (!_finishCheckChannel)
            {
                Thread.Sleep(1000);
            }
            return _channel;
        }

        /// <summary>
        /// Hands the batch out once per Execute; later calls get a new empty list. The returned
        /// list is the live _wrappers, which DoCheckingLogic clears when it builds the next batch.
        /// </summary>
        public List<CurlWrapper> GetTasks()
        {
            if (_canGet)
            {
                _canGet = false;
                return _wrappers;
            }

            return new List<CurlWrapper>();
        }

        public void UpdateResults(bool check)
        {
            if (check) _finishCheck = true;
            else _finishCheckChannel = true;
        }

        /// <summary>
        /// Address is reset on every call and filled only on the first call after GetChannelState,
        /// so an empty Address means no lookup is pending.
        /// </summary>
        public ChannelState GetChannel()
        {
            _channel.Address = string.Empty;

            if (_canGetChannel)
            {
                _canGetChannel = false;
                _channel.Address = _channelAddress;
            }

            return _channel;
        }

        public string GetParentPath()
        {
            return _processor.GetParentPath();
        }

        public int GetParentId()
        {
            return _processor.GetParentId();
        }

        /// <summary>
        /// True once SetInitInfo has supplied a non-empty parent path.
        /// </summary>
        public bool IsReady()
        {
            return !string.IsNullOrEmpty(_processor.GetParentPath());
        }

        /// <summary>
        /// Reads MaxCheckProcCount from the live settings, not from the per-pass clone.
        /// </summary>
        public int GetThreadCount()
        {
            return _processor.CpSettings().MaxCheckProcCount;
        }

        #endregion
    }
}
