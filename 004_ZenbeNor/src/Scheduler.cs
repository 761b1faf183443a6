/*
 * Polls every registered job on a one-second timer and, when a job is due, raises
 * EventHandlerSchedule with a randomly drawn attempts count. The small event-argument classes
 * carry ids, next schedule times and a completion callback to subscribers, and LogExecute records
 * each launch. Job settings sit in a dictionary guarded by _syncObj, and a compare-exchange flag
 * stops timer ticks from overlapping. NoRepeat and RepeatMinDeltaFromCreationToTime jobs stay
 * running until subscribers call TaskCallback enough times, while the two count-based repeat types
 * compute their next time as soon as they are launched. Start must be called before any tick runs,
 * and Stop halts the timer and cancels the token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZenbeNor.Properties;
using ZenbeNor.Settings;
using System.Timers;

namespace ZenbeNor
{
    /// <summary>
    /// Carries a job id and its new active state; the scheduler forwards it from the settings
    /// object's own active-changed event.
    /// </summary>
    public class EventArgsIsActive
    {
        public EventArgsIsActive(Guid id, bool isActive)
        {
            Id = id;
            IsActive = isActive;
        }

        public Guid Id { get; private set; }
        public bool IsActive { get; private set; }
    }

    [Serializable()]
    public class EventArgsScheduleTime : EventArgs
    {
        /// <summary>
        /// The scheduler passes null when the task is reported stopped and right after launching a
        /// callback-driven job, and DateTime.MinValue while such a job is still running.
        /// </summary>
        public EventArgsScheduleTime(Guid id, DateTime? nextSheduleTime)
        {
            Id = id;
            NextScheduleTime = nextSheduleTime;
        }

        public Guid Id { get; private set; }
        public DateTime? NextScheduleTime { get; private set; }
    }

    public class EventArgSettings : EventArgs
    {
        public EventArgSettings(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }

    /// <summary>
    /// Raised when a job starts; Attempts is the count drawn for this run, and TaskCallBack is set
    /// only for NoRepeat and RepeatMinDeltaFromCreationToTime jobs.
    /// </summary>
    public class EventArgsSchedule : EventArgs
    {
        /// <summary>
        /// TaskCallback treats a true second argument as "finished", which ends the run before
        /// every drawn attempt has been reported.
        /// </summary>
        public delegate void CallBack(Guid id, bool isZeroAttempts);

        public EventArgsSchedule(Guid id, DateTime? nextScheduleTime, int attempts, CallBack callback)
        {
            Id = id;
            NextScheduleTime = nextScheduleTime;
            Attempts = attempts;
            TaskCallBack = callback;
        }

        public Guid Id { get; private set; }
        public DateTime? NextScheduleTime { get; private set; }
        public int Attempts { get; private set; }
        public CallBack TaskCallBack { get; private set; }
        /// <summary>
        /// Filled through an object initializer from SchedulerHelpProp.TaskName when the event is
        /// raised.
        /// </summary>
        public object TaskName { get; set; }
    }


    public class LogExecute
    {
        public LogExecute(Guid guid, DateTime time, int attempts)
        {
            Guid = guid;
            Attempts = attempts;
            Time = time;
        }

        public Guid Guid { get; set; }
        public int Attempts { get; set; }
        public DateTime Time { get; set; }

        /// <summary>
        /// Joins the time's default string form, a resource string and the attempts count, with no
        /// separators added here.
        /// </summary>
        public string HumanView
        {
            get
            {
                return Time.ToString() + ZenbeNorStringResources._попыток + Attempts.ToString();
            }
        }
    }

    public class Scheduler
    {
        /// <summary>
        /// A return of -1 makes DoAction skip the job, and a value above 0 while the job is outside
        /// its intervals raises EventHandlerStopExecution.
        /// </summary>
        public delegate int AttemptsCount(Guid id);
        /// <summary>
        /// If this is left null, DoAction returns before any job can launch.
        /// </summary>
        public delegate bool IsConnectionAlive();
        /// <summary>
        /// A true result clears the job's next schedule time instead of launching it.
        /// </summary>
        public delegate bool IsTaskStoped(Guid id);


        public AttemptsCount TaskAttemptsCount { get; set; }
        public IsConnectionAlive ConnectionAlive { get; set; }
        public IsTaskStoped TaskStoped { get; set; }

        /// <summary>
        /// Keyed by settings Id; every read and write in this class goes through _syncObj.
        /// </summary>
        protected Dictionary<Guid, Scheduler7Settings> Settings { get; }

        protected readonly System.Timers.Timer _timer;
        /// <summary>
        /// 0 when no tick body is running and 1 while one is; swapped atomically in
        /// Timer_Elapsed_Body.
        /// </summary>
        protected int _timerSync;

        [NonSerialized]
        private CancellationTokenSource _cancellationTokenSource;
        [NonSerialized]
        private CancellationToken _cancellationToken;
        [NonSerialized]
        private List<LogExecute> _logExecutes;


        public event EventHandler<EventArgsSchedule> EventHandlerSchedule;
        public event EventHandler<EventArgsIsActive> EventHanderIsActiveChanged;
        public event EventHandler<EventArgsScheduleTime> EventHandlerNextScheduleTimeChanged;
        public event EventHandler<Guid> EventHandlerStopExecution;

        protected void OnEventSchedule(object sender, EventArgsSchedule e)
        {
            EventHandlerSchedule?.Invoke(sender, e);
        }

        private void OnIsActiveChanged(object sender, EventArgsIsActive e)
        {
            EventHanderIsActiveChanged?.Invoke(sender, e);
        }

        private void OnNextTimeChanged(object sender, EventArgsScheduleTime e)
        {
            EventHandlerNextScheduleTimeChanged?.Invoke(sender, e);
        }

        private void OnStopExecution(object sender, Guid taskId)
        {
            EventHandlerStopExecution?.Invoke(sender, taskId);
        }

        public List<LogExecute> LogExecutes
        {
            get
            {
                return _logExecutes;
            }
            private set
            {
                _logExecutes = value;
            }
        }

        public IEnumerable<Scheduler7Settings> SettingsList { get { return Settings.Values; } }
        /// <summary>
        /// Virtual so a derived class can supply its own clock; the base setter discards the value.
        /// </summary>
        public virtual DateTime CurrentDateTime { get { return DateTime.Now; } set { } }
        /// <summary>
        /// Static, so it is shared by every Scheduler instance and records the tick time from
        /// whichever instance fired last.
        /// </summary>
        public static DateTime LastTimerElapsed { get; private set; }

        /// <summary>
        /// Truncates to the whole minute, e.g. 14:37:52.9 becomes 14:37:00.
        /// </summary>
        protected static DateTime DateTimeNow
        {
            get
            {
                DateTime now = DateTime.Now;
                return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            }
        }

        protected object _syncObj = new object();

        /// <summary>
        /// The timer is wired up but not started here; ticks begin only after Start.
        /// </summary>
        public Scheduler()
        {
            Settings = new Dictionary<Guid, Scheduler7Settings>();
            _timer = new System.Timers.Timer();
            _timer.Elapsed += Timer_Elapsed;
            _timer.Interval = 1000;
            LogExecutes = new List<LogExecute>();
            _cancellationTokenSource = new CancellationTokenSource();
        }

        public void Start()
        {
            // A fresh source is created on each Start so a cancellation left over from an earlier
            // Stop does not carry over.
            _cancellationTokenSource = new CancellationTokenSource();
            _cancellationToken = _cancellationTokenSource.Token;
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate Id, in which case the two event subscriptions above
        /// it have already been made.
        /// </summary>
        public void AddSettings(Scheduler7Settings settings)
        {
            lock (_syncObj)
            {
                settings.EventHanderIsActiveChanged += OnIsActiveChanged;
                settings.EventHandlerNextScheduleTimeCalculated += OnNextTimeChanged;
                Settings.Add(settings.Id, settings);
            }
        }

        public void RemoveSettings(Guid guid)
        {
            lock (_syncObj)
            {
                var settings = GetSettings(guid);
                if (settings != null)
                {
                    // Handlers are detached before removal so the removed settings object no
                    // longer raises events through this scheduler.
                    settings.EventHanderIsActiveChanged -= OnIsActiveChanged;
                    settings.EventHandlerNextScheduleTimeCalculated -= OnNextTimeChanged;

                    Settings.Remove(settings.Id);
                }
            }
        }

        public Scheduler7Settings GetSettings(Guid guid)
        {
            lock (_syncObj)
            {
                Scheduler7Settings settings;
                if (Settings.TryGetValue(guid, out settings))
                    return settings;
                return null;
            }
        }

        /// <summary>
        /// Returns a clone, so edits to it do not reach the scheduled job until SaveSettings is
        /// called; returns null for an unknown id.
        /// </summary>
        public Scheduler7Settings CopySettings(Guid guid)
        {
            var settings = GetSettings(guid);
            return (Scheduler7Settings)settings?.Clone();
        }

        /// <summary>
        /// Unlike AddSettings, this replaces an existing entry instead of throwing on a duplicate.
        /// </summary>
        public void SetSettings(Guid guid, Scheduler7Settings scheduler7Settings)
        {
            lock (_syncObj)
            {
                if (Settings.ContainsKey(guid))
                {
                    Settings[guid] = scheduler7Settings;
                }
                else
                {
                    Settings.Add(guid, scheduler7Settings);
                }
                // Only the active-state event is wired here, through the settings object's
                // SubscribeIsActiveChanged, not the next-time event that AddSettings also hooks.
                Settings[guid].SubscribeIsActiveChanged(OnIsActiveChanged);
            }
        }

        /// <summary>
        /// Copies values by serializing the given object and deserializing into the registered
        /// instance, so the registered object and its subscriptions are kept; does nothing for an
        /// unknown id.
        /// </summary>
        public void SaveSettings(Scheduler7Settings settings)
        {
            GetSettings(settings.Id)?.Deserialize(settings.Serialize());
        }

        /// <summary>
        /// Null when the id is unknown or no next time has been computed yet.
        /// </summary>
        public DateTime? NextScheduleTime(Guid guid)
        {
            var settings = GetSettings(guid);
            return settings?.SchedulerHelpProp.NextScheduleTime;
        }

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread, so ticks can overlap; the guard
        /// in the body handles that.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            LastTimerElapsed = CurrentDateTime;
            Timer_Elapsed_Body();
        }

        protected void Timer_Elapsed_Body()
        {
            // If a previous tick is still inside the body, this tick is dropped rather than
            // queued.
            if (Interlocked.CompareExchange(ref _timerSync, 1, 0) != 0)
                return;
            try
            {
                List<Guid> keys;
                lock (_syncObj)
                {
                    // A snapshot of the keys lets jobs be added or removed during the loop without
                    // breaking enumeration.
                    keys = Settings.Keys.ToList();
                }
                foreach (var key in keys)
                {
                    // Looked up again because the job may have been removed after the snapshot was
                    // taken.
                    var settings = GetSettings(key);
                    if (settings != null)
                    {
                        DoAction(settings);
                    }
                }
            }
            finally
            {
                System.Threading.Interlocked.Exchange(ref _timerSync, 0);
            }
        }

        /// <summary>
        /// Gates run in a fixed order and the first one that fails returns. The order is: no
        /// period, inactive, invalid, one-time run, attempts -1, outside intervals, no connection,
        /// already running, stopped, no next time, not yet due. Only a job that passes them all is
        /// launched.
        /// </summary>
        protected void DoAction(Scheduler7Settings settings)
        {
            var currentDateTime = CurrentDateTime;
            if (settings.SchedulerExecutePeriod.ExecutePeriod == Common.ExecutePeriod.NotSpecified)
                return;
            if (!settings.IsActive)
                return;
            if (!settings.IsAllSettingsValid)
            {
                // Invalid settings switch the job off instead of merely skipping it.
                settings.IsActive = false;
                return;
            }

            if (settings.SchedulerHelpProp.IsOneTimeRunning)
                return;

            if (TaskAttemptsCount != null && TaskAttemptsCount(settings.Id) == -1)
                return;
            // Outside the allowed intervals, a job with attempts in progress is told to stop. A
            // missing or past next time is then recomputed from now, e.g. a 09:00 time seen at
            // 10:00 is replaced.
            if (settings.SchedulerRepeatInterval.StopExecutionOutsideOfIntervals.Value && !settings.SchedulerRepeatInterval.IntervalsContainsCurrentTime(currentDateTime))
            {
                if (TaskAttemptsCount != null && TaskAttemptsCount(settings.Id) > 0)
                {
                    OnStopExecution(this, settings.Id);
                }
                if (settings.SchedulerHelpProp.NextScheduleTime == null ||
                    settings.SchedulerHelpProp.NextScheduleTime == DateTime.MinValue ||
                    settings.SchedulerHelpProp.NextScheduleTime < currentDateTime)
                {
                    settings.CalculateNextSheduleTime(currentDateTime);
                }
                return;
            }

            if (ConnectionAlive == null || !ConnectionAlive())
            {
                return;
            }

            // While a callback-driven job runs, its next time is shown as MinValue, and the change
            // is raised only once because of the inequality check.
            if (settings.SchedulerHelpProp.IsTaskRunning)
            {
                switch (settings.SchedulerRepeatType.RepeatType)
                {
                    case Common.RepeatType.NoRepeat:
                    case Common.RepeatType.RepeatMinDeltaFromCreationToTime:
                        if (settings.SchedulerHelpProp.NextScheduleTime != DateTime.MinValue)
                        {
                            settings.SchedulerHelpProp.NextScheduleTime = DateTime.MinValue;
                            OnNextTimeChanged(this, new EventArgsScheduleTime(settings.Id, DateTime.MinValue));
                        }
                        break;
                }
                return;
            }

            if (TaskStoped != null && TaskStoped(settings.Id))
            {
                // Clearing to null is raised only on the first tick that sees the stop.
                if (settings.SchedulerHelpProp.NextScheduleTime != null)
                {
                    settings.SchedulerHelpProp.NextScheduleTime = null;
                    OnNextTimeChanged(this, new EventArgsScheduleTime(settings.Id, null));
                }
                return;
            }

            // The first computation only sets the time; a launch waits for a later tick.
            if (settings.SchedulerHelpProp.NextScheduleTime == null)
            {
                settings.CalculateNextSheduleTime(currentDateTime);
                return;
            }
            if (currentDateTime < settings.SchedulerHelpProp.NextScheduleTime)
            {
                return;
            }
            // Marked running before the event is raised so that a subscriber calling TaskCallback
            // synchronously finds the run in progress.
            settings.SchedulerHelpProp.IsTaskRunning = true;
            settings.SchedulerHelpProp.LastScheduleTime = currentDateTime;
            // Each launch draws a new attempts count from the configured range.
            settings.SchedulerHelpProp.AttemptsCountToDo = settings.SchedulerAttempts.AttemptsRange.RandomCount;
            settings.SchedulerHelpProp.AttemptsCountCompleted = 0;
            LogExecutes.Add(new LogExecute(settings.Id, settings.SchedulerHelpProp.LastScheduleTime.Value, settings.SchedulerHelpProp.AttemptsCountToDo));
            SchedulerLogger.Instance.Trace($"DoAction: {settings.Id} {settings.SchedulerHelpProp.LastScheduleTime} {settings.SchedulerHelpProp.AttemptsCountToDo}");
            EventArgsSchedule.CallBack callBack = null;
            if (settings.SchedulerRepeatType.RepeatType == Common.RepeatType.NoRepeat ||
                settings.SchedulerRepeatType.RepeatType == Common.RepeatType.RepeatMinDeltaFromCreationToTime)
                callBack = TaskCallback;
            OnEventSchedule(this, new EventArgsSchedule(settings.Id, settings.SchedulerHelpProp.LastScheduleTime, settings.SchedulerHelpProp.AttemptsCountToDo, callBack)
            {
                TaskName = settings.SchedulerHelpProp.TaskName
            });
            // Count-based types finish at once: both counters advance, the next time is based on
            // this launch time rather than the clock, and the running flag clears without waiting
            // for subscribers.
            if (settings.SchedulerRepeatType.RepeatType == Common.RepeatType.RepeatCountDayCreationToTime ||
                settings.SchedulerRepeatType.RepeatType == Common.RepeatType.RepeatMinIntervalFromStartToTime)
            {
                settings.SchedulerHelpProp.RepeatCountDayCompleted++;
                settings.SchedulerHelpProp.RepeatCountTotalCompleted++;
                settings.CalculateNextSheduleTime(settings.SchedulerHelpProp.LastScheduleTime.Value);
                settings.SchedulerHelpProp.IsTaskRunning = false;
            }
            else
            {
                // Checked again under the lock because a subscriber may already have completed the
                // run through TaskCallback during the event, setting a new next time that must not
                // be overwritten with MinValue; subscribers receive null here while the field
                // holds MinValue.
                lock (settings)
                {
                    if (settings.SchedulerHelpProp.IsTaskRunning)
                    {
                        settings.SchedulerHelpProp.NextScheduleTime = DateTime.MinValue;
                        OnNextTimeChanged(this, new EventArgsScheduleTime(settings.Id, null));
                    }
                }
            }
        }

        /// <summary>
        /// Each call counts one attempt. With AttemptsCountToDo 3 and isDone false, the first two
        /// calls return early; the third resets the count, increments the total, computes the next
        /// time from now and clears the running flag. Calls for unknown or idle jobs are ignored.
        /// </summary>
        public void TaskCallback(Guid id, bool isDone)
        {
            var settings = GetSettings(id);
            if (settings == null)
                return;
            // This check runs outside the lock as a quick exit; the lock then serializes
            // concurrent callbacks and DoAction's own recheck on the same settings object.
            if (!settings.SchedulerHelpProp.IsTaskRunning)
                return;
            lock (settings)
            {
                if (settings.SchedulerRepeatType.RepeatType == Common.RepeatType.NoRepeat || settings.SchedulerRepeatType.RepeatType == Common.RepeatType.RepeatMinDeltaFromCreationToTime)
                {
                    settings.SchedulerHelpProp.AttemptsCountCompleted++;
                    if (settings.SchedulerHelpProp.AttemptsCountCompleted < settings.SchedulerHelpProp.AttemptsCountToDo && !isDone)
                        return;
                    settings.SchedulerHelpProp.AttemptsCountCompleted = 0;
                    settings.SchedulerHelpProp.RepeatCountTotalCompleted++;
                    settings.CalculateNextSheduleTime(CurrentDateTime);
                    settings.SchedulerHelpProp.IsTaskRunning = false;
                }
            }
        }
    }
}
