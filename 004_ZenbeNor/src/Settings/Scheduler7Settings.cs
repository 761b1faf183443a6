/*
 * Holds the configuration and run state of one schedule, works out its next run time, and writes
 * itself to and reads itself from XML. Constructors build every sub-object: execute period, start
 * date, attempts, repeat interval, repeat type, end date and the helper state.
 * CalculateNextSheduleTime reads these sub-objects, stores the result in
 * SchedulerHelpProp.NextScheduleTime, turns the schedule off when no next time exists, and raises
 * an event with the result. Serialize builds a flat XML document under a Scheduler7Settings root
 * through the Set* helpers, and Deserialize reads it back through the matching Get* helpers.
 * GetExecutePeriod must run first on load, because the later readers use the period to decide
 * which sections to skip. Setters share one lock, PropertyChanged notifications are queued rather
 * than raised inline, and Clone copies by serializing into a new instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using ZenbeNor.Common;

namespace ZenbeNor.Settings
{
    /// <summary>
    /// The two schedule events put NonSerialized on their backing fields, so runtime serialization
    /// leaves those subscribers out; PropertyChanged has no such attribute on its field.
    /// </summary>
    [Serializable]
    public class Scheduler7Settings : INotifyPropertyChanged, IScheduler7Settings
    {
        /// <summary>
        /// The lock is taken by every setter, by Serialize and by LoadFromFile. The getters read
        /// their fields without it.
        /// </summary>
        private readonly object _syncObject = new object();
        private Guid _id;
        private bool _isActive;
        private SchedulerExecutePeriod _schedulerExecutePeriod;
        private SchedulerStartDate _schedulerStartDate;
        private SchedulerAttempts _schedulerAttempts;
        private SchedulerRepeatInterval _schedulerRepeatInterval;
        private SchedulerRepeatType _schedulerRepeatType;
        private SchedulerHelpProp _schedulerHelpProp;
        private SchedulerEndDate _schedulerEndDate;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The backing field of this event is excluded from serialization. Subscribers are not
        /// cloned either, because Clone builds a fresh instance and copies data only.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<EventArgsScheduleTime> EventHandlerNextScheduleTimeCalculated;
        /// <summary>
        /// The IsActive setter raises this event synchronously, inside the lock, whenever the
        /// active flag actually changes value.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<EventArgsIsActive> EventHanderIsActiveChanged;
        /// <summary>
        /// Creates a schedule whose period is NotSpecified and whose repeat type is NoRepeat.
        /// IsAllSettingsValid reports false until a period is set, and CalculateNextSheduleTime
        /// throws for NotSpecified. IsActive keeps its default of false.
        /// </summary>
        public Scheduler7Settings(Guid id)
        {
            // Id goes through its setter, so even construction queues a PropertyChanged
            // notification for Id.
            Id = id;
            // Every sub-object is created here, so none of the sub-object properties returns null
            // after construction. The load and copy methods update these objects in place and
            // never replace them.
            SchedulerExecutePeriod = new SchedulerExecutePeriod(ExecutePeriod.NotSpecified);
            SchedulerStartDate = new SchedulerStartDate();
            SchedulerAttempts = new SchedulerAttempts();
            SchedulerRepeatInterval = new SchedulerRepeatInterval();
            SchedulerRepeatType = new SchedulerRepeatType(RepeatType.NoRepeat);
            SchedulerHelpProp = new SchedulerHelpProp();
            SchedulerEndDate = new SchedulerEndDate();
        }
        /// <summary>
        /// Same as the first constructor, except that the period and repeat type are supplied by
        /// the caller. Clone uses this overload so that the new instance starts with the source's
        /// period before the deserialized data is applied.
        /// </summary>
        public Scheduler7Settings(Guid id, ExecutePeriod executePeriod, RepeatType repeatType = RepeatType.NoRepeat)
        {
            Id = id;
            SchedulerExecutePeriod = new SchedulerExecutePeriod(executePeriod);
            SchedulerStartDate = new SchedulerStartDate();
            SchedulerAttempts = new SchedulerAttempts();
            SchedulerRepeatInterval = new SchedulerRepeatInterval();
            SchedulerRepeatType = new SchedulerRepeatType(repeatType);
            SchedulerHelpProp = new SchedulerHelpProp();
            SchedulerEndDate = new SchedulerEndDate();
        }

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so a call from the Id setter
        /// reports "Id". The lambda reads PropertyChanged only when the queue runs it, so handlers
        /// attached after the change but before the queue runs are still called.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The notification is handed to a shared queue rather than invoked here. The setter
            // therefore finishes, and releases its lock, without waiting for PropertyChanged
            // handlers.
            NotifyPropertyChangedEventQueue.Instance.Enqueue(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        /// <summary>
        /// Forwards the given sender and arguments unchanged to the IsActive subscribers.
        /// </summary>
        private void OnIsActiveChanged(object sender, EventArgsIsActive e)
        {
            EventHanderIsActiveChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Adds the handler only when the event has no subscribers yet. A second call while a
        /// handler is attached does nothing, so this method never adds more than one handler.
        /// </summary>
        public void SubscribeIsActiveChanged(EventHandler<EventArgsIsActive> handler)
        {
            if (EventHanderIsActiveChanged == null)
            {
                EventHanderIsActiveChanged += handler;
            }
        }
        /// <summary>
        /// Forwards the computed time to the subscribers of EventHandlerNextScheduleTimeCalculated.
        /// </summary>
        private void OnNextScheduleTimeCalculated(object sender, EventArgsScheduleTime e)
        {
            EventHandlerNextScheduleTimeCalculated?.Invoke(sender, e);
        }

        /// <summary>
        /// Uses the current local time with its fraction of a second removed. For example,
        /// 10:37:12.456 becomes 10:37:12 before the calculation starts.
        /// </summary>
        public void CalculateNextSheduleTime()
        {
            DateTime dt = DateTime.Now;
            CalculateNextSheduleTime(new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second));
        }

        /// <summary>
        /// Computes the next run time from the moment given. The time is first moved up to a fixed
        /// start date if it lies earlier, then chosen according to the execute period and repeat
        /// type, then cut off by a fixed end date. The result is stored in
        /// SchedulerHelpProp.NextScheduleTime and reported through
        /// EventHandlerNextScheduleTimeCalculated. A null result deactivates every schedule that is
        /// not file-triggered.
        /// </summary>
        public void CalculateNextSheduleTime(DateTime date)
        {
            // The result starts as the unadjusted input. In the count-per-day branch it can stay
            // this way when no slot is picked, for example when the day quota is zero or when
            // every slot has already passed.
            DateTime? resultTime = date;
            // calcTime is the working value that the steps below move forward. The input date
            // itself is used again only by the interval-repeat branch.
            var calcTime = date;
            // With a fixed start date that has not been reached yet, the calculation begins at the
            // start date. Example: the input is 10:00 today and the start is 08:00 tomorrow, so
            // calcTime becomes 08:00 tomorrow.
            if (SchedulerStartDate.StartDateType == StartDateType.FixedDateTime && calcTime < SchedulerStartDate.StartDate) calcTime = SchedulerStartDate.StartDate;

            switch (SchedulerExecutePeriod.ExecutePeriod)
            {
                case ExecutePeriod.OnExecuteFile:
                    // For a file-triggered schedule, the existence of the file decides everything.
                    // If it exists, the result is calcTime. If it does not, the result is null,
                    // but the schedule stays active (see the check after the switch), so later
                    // calls can test for the file again.
                    if (File.Exists(SchedulerExecutePeriod.FileName))
                    {
                        if (SchedulerExecutePeriod.IsNeedDeleteFile)
                        {
                            // The file is removed before the result is stored. If the delete
                            // throws, the exception leaves the method, so nothing is stored and no
                            // event is raised.
                            File.Delete(SchedulerExecutePeriod.FileName);
                        }
                        resultTime = calcTime;
                    }
                    else
                    {
                        resultTime = null;
                    }
                    break;
                //однократно
                case ExecutePeriod.OneTimeOnly:
                    // A one-time schedule yields calcTime only while LastScheduleTime is null.
                    // After a run has been recorded the result is null, which deactivates the
                    // schedule further down.
                    resultTime = SchedulerHelpProp.LastScheduleTime != null ? null : (DateTime?)calcTime;

                    break;

                case ExecutePeriod.Daily:
                case ExecutePeriod.Weekly:
                case ExecutePeriod.Monthly:

                    // A total count of zero means no count has been chosen yet, so one is taken
                    // from RepeatCountTotalRange on first use. If the range gives zero, the count
                    // stays zero, is taken again on the next call, and the check below treats it
                    // as no limit.
                    if (SchedulerEndDate.EndDateType == EndDateType.RepeatCountTotal && SchedulerHelpProp.RepeatCountTotalToDo == 0)
                    {
                        SchedulerHelpProp.RepeatCountTotalToDo = SchedulerEndDate.RepeatCountTotalRange.RandomCount;
                    }
                    SchedulerLogger.Instance.Trace("Calculate: Todo " + SchedulerHelpProp.RepeatCountTotalToDo.ToString() + " " + SchedulerHelpProp.RepeatCountTotalCompleted.ToString());
                    // The schedule has ended once the completed total reaches the chosen count.
                    // Example: a count of 5 with 5 completed gives null. A count of 0 never ends
                    // the schedule here.
                    if (SchedulerHelpProp.RepeatCountTotalToDo > 0 && SchedulerHelpProp.RepeatCountTotalCompleted >= SchedulerHelpProp.RepeatCountTotalToDo)
                    {
                        resultTime = null;
                    }
                    else
                    {
                        // This is worked out before the repeat switch and before the day counters
                        // can be reset below. It is true only in count-per-day mode when a quota
                        // exists and has been met. Example: a quota of 3 with 3 completed.
                        bool isCurrentDayFinished = SchedulerRepeatType.RepeatType == RepeatType.RepeatCountDayCreationToTime && SchedulerHelpProp.RepeatCountDayToDo > 0 && SchedulerHelpProp.RepeatCountDayCompleted >= SchedulerHelpProp.RepeatCountDayToDo;

                        switch (SchedulerRepeatType.RepeatType)
                        {
                            // With no repetition, calcTime is left unchanged and the time of day
                            // is chosen later by FindNextTime.
                            case RepeatType.NoRepeat:
                                break;
                            case RepeatType.RepeatMinDeltaFromCreationToTime:
                                // The delta in minutes is added only after a first run has been
                                // recorded. The first run is planned from calcTime itself.
                                // Example: calcTime 10:00 with a delta of 30 gives 10:30. The
                                // delta counts from calcTime, not from LastScheduleTime.
                                if (SchedulerHelpProp.LastScheduleTime != null)
                                {
                                    calcTime = calcTime.AddMinutes(SchedulerRepeatType.RepeatCountDayRange.RandomCount);
                                }
                                break;
                            case RepeatType.RepeatMinIntervalFromStartToTime:

                                //если lastscheduletime == null, если текущее время < startdate - calculated = startdate
                                DateTime lastdt;
                                // With no recorded run, the anchor for stepping is the fixed start
                                // date. Without a fixed start date, the break leaves calcTime as
                                // it is. If the start date is still ahead of the input date,
                                // calcTime is set to the start time itself.
                                if (SchedulerHelpProp.LastScheduleTime == null)
                                {
                                    // This break leaves only the inner switch. Processing then
                                    // continues with the interval checks below.
                                    if (SchedulerStartDate.StartDateType != StartDateType.FixedDateTime) { break; }
                                    if (date < SchedulerStartDate.StartDate)
                                    {
                                        // Seconds are dropped from the start time. Example: a
                                        // start of 09:15:40 gives a calcTime of 09:15:00.
                                        calcTime = new DateTime(SchedulerStartDate.StartDate.Year, SchedulerStartDate.StartDate.Month, SchedulerStartDate.StartDate.Day, SchedulerStartDate.StartDate.Hour, SchedulerStartDate.StartDate.Minute, 0);
                                        break;
                                    }
                                    // The start date becomes the anchor, so the first run after a
                                    // start in the past falls on the start time plus a whole
                                    // number of periods.
                                    lastdt = SchedulerStartDate.StartDate;
                                }
                                else
                                {
                                    // After a run, stepping is measured from the last scheduled
                                    // time, so later runs keep the same spacing from that time.
                                    lastdt = (DateTime)SchedulerHelpProp.LastScheduleTime;
                                }

                                // Step the schedule forward in whole repeat periods from lastdt,
                                // always landing strictly after calcTime. With a 15-minute period,
                                // lastdt 10:00 and calcTime 10:37, 37 minutes hold two whole
                                // periods, so the count is 2 + 1 = 3 and the result is 10:45. A
                                // calcTime exactly on a boundary such as 10:30 still moves on to
                                // 10:45. RandomCount is read once here, so the multiplier and the
                                // divisor use the same period. A value of zero makes
                                // TimeSpan.FromMinutes(0).Ticks zero and the division throws.
                                var repeatPeriod = SchedulerRepeatType.RepeatCountDayRange.RandomCount;
                                calcTime = lastdt.AddMinutes(repeatPeriod * ((calcTime.Ticks - ((DateTime)lastdt).Ticks) / TimeSpan.FromMinutes(repeatPeriod).Ticks + 1));
                                // The stepped time is truncated to whole minutes. Example: a step
                                // that lands on 10:45:30 becomes 10:45:00.
                                calcTime = new DateTime(calcTime.Year, calcTime.Month, calcTime.Day, calcTime.Hour, calcTime.Minute, 0);
                                break;
                        }

                        // If FindTotalTimeInterval reports zero time for calcTime and
                        // HaveSingleIntervals returns false, the check below moves the calculation
                        // on to the next day.
                        TimeSpan totalIntervals = SchedulerRepeatInterval.FindTotalTimeInterval(calcTime);
                        // Unlike the total-interval check, the single-interval check also receives
                        // LastScheduleTime.
                        bool ss = SchedulerRepeatInterval.HaveSingleIntervals(calcTime, SchedulerHelpProp.LastScheduleTime);
                        
                        //определились что следующее (сегодня/неделя/месяц) начнется в любом случае следующим днем.
                        //1. нет интервалов на текущий день, нет одиночного времени. 2. текущее (сегодня/неделя/месяц) финишировано. сбрасываюся количество попыток.
                        if ((totalIntervals.TotalSeconds == 0 && ss == false) || isCurrentDayFinished)
                        {
                            // The calculation jumps to midnight of the following day. Example:
                            // calcTime 23:10 becomes 00:00 of the next day. Both day counters are
                            // reset, so a new day quota is taken below.
                            var takentDay = calcTime.AddDays(1);
                            calcTime = new DateTime(takentDay.Year, takentDay.Month, takentDay.Day);
                            SchedulerHelpProp.RepeatCountDayToDo = 0;
                            SchedulerHelpProp.RepeatCountDayCompleted = 0;
                        }

                        //в любом случае определяем следующий день в зависимости от типа
                        calcTime = SchedulerExecutePeriod.FindNextDate(calcTime);

                        // In count-per-day mode, the day's runs are taken one by one from the
                        // intervals. RepeatCountDayCompleted serves as the index of the next slot.
                        if (SchedulerRepeatType.RepeatType == RepeatType.RepeatCountDayCreationToTime)
                        {
                            // A day quota of zero means a new day, or the first calculation, so a
                            // quota is taken from RepeatCountDayRange and the completed count
                            // starts at zero.
                            if (SchedulerHelpProp.RepeatCountDayToDo == 0)
                            {
                                SchedulerHelpProp.RepeatCountDayToDo = SchedulerRepeatType.RepeatCountDayRange.RandomCount;
                                SchedulerHelpProp.RepeatCountDayCompleted = 0;
                            }
                            // This is the time of day after FindNextDate. Slots earlier than this
                            // time are treated as already passed by the loop below.
                            TimeSpan curTime = calcTime.TimeOfDay;
                            // The loop runs at most quota times. Each pass asks FindTimeInInterval
                            // for the slot belonging to the day quota and the current completed
                            // count.
                            for (int i = 0; i < SchedulerHelpProp.RepeatCountDayToDo; i++)
                            {
                                TimeSpan nextTime = SchedulerRepeatInterval.FindTimeInInterval(SchedulerHelpProp.RepeatCountDayToDo, SchedulerHelpProp.RepeatCountDayCompleted);

                                // Past slots are skipped only while no next time is pending. If
                                // NextScheduleTime is already set, the first slot is accepted even
                                // when it lies earlier than curTime. Example: slot 0 is 09:00 and
                                // curTime is 10:00, so the completed count becomes 1 and slot 1 is
                                // tried next.
                                if (SchedulerHelpProp.NextScheduleTime == null && nextTime < curTime)
                                {
                                    // When the last slot has also passed, the loop stops without a
                                    // result. resultTime then keeps the input date, and the
                                    // counters are not advanced past the quota.
                                    if (SchedulerHelpProp.RepeatCountDayCompleted >= SchedulerHelpProp.RepeatCountDayToDo-1)
                                    {
                                        break;
                                    }
                                    // The skipped slot counts as completed. This both moves the
                                    // loop to the next index and is kept in the helper state for
                                    // the next calculation.
                                    SchedulerHelpProp.RepeatCountDayCompleted++;
                                    SchedulerLogger.Instance.Trace(string.Format(Properties.ZenbeNorStringResources.calculate_найденное_время_time_пр, nextTime));
                                }
                                else
                                {
                                    // The result combines the date of calcTime with the clock time
                                    // of the chosen slot.
                                    resultTime = new DateTime(calcTime.Year, calcTime.Month, calcTime.Day, nextTime.Hours, nextTime.Minutes, nextTime.Seconds);
                                    SchedulerLogger.Instance.Trace(Properties.ZenbeNorStringResources.calculate_следующее_время + nextTime);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // For the other repeat types, FindNextTime supplies the time of day
                            // and calcTime supplies only the date. Any time of day left in
                            // calcTime by the switch reaches the result only through FindNextTime.
                            var nextTime = SchedulerRepeatInterval.FindNextTime(calcTime, SchedulerHelpProp.LastScheduleTime);
                            resultTime = new DateTime(calcTime.Year, calcTime.Month, calcTime.Day, nextTime.Hours, nextTime.Minutes, nextTime.Seconds);
                        }
                    }
                    break;
                default:
                    // NotSpecified has no case of its own and ends up here. Calculating a schedule
                    // without a period therefore throws.
                    throw new InvalidEnumArgumentException();
            }

            // An EndDate equal to DateTime.MinValue is treated as unset. A null result compares as
            // not greater, so it stays null.
            if (SchedulerEndDate.EndDateType == EndDateType.FixedDateTime && SchedulerEndDate.EndDate != DateTime.MinValue)
            {
                if (resultTime>SchedulerEndDate.EndDate)
                {
                    resultTime = null;
                }
            }

            // The result is stored even when it is null, replacing any earlier pending time.
            SchedulerHelpProp.NextScheduleTime = resultTime;

            // File-triggered schedules stay active when no file was found, so later calls can
            // check for the file again. Every other null result switches the schedule off.
            if (SchedulerHelpProp.NextScheduleTime == null && SchedulerExecutePeriod.ExecutePeriod != ExecutePeriod.OnExecuteFile)
            {
                // Switching off through the setter also clears the helper counters and raises the
                // IsActive event before the time event below.
                IsActive = false;
            }

            // The event reports the stored value. After a deactivation, this is the null that the
            // IsActive setter has just written again.
            OnNextScheduleTimeCalculated(this, new EventArgsScheduleTime(Id, SchedulerHelpProp.NextScheduleTime));
        }

        public Guid Id
        {
            get => _id;
            set
            {
                // The Id setter raises PropertyChanged even when the new value equals the old one.
                lock (_syncObject)
                {
                    _id = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsActive
        {
            get => _isActive;

            set
            {
                lock (_syncObject)
                {
                    // Setting the current value does nothing: no reset and no events.
                    if (value == _isActive)
                    {
                        return;
                    }
                    _isActive = value;
                    if (!value)
                    {
                        // Deactivation clears the pending time and all helper counters before any
                        // event fires, so handlers already see the cleared state. Activation does
                        // not recompute the next time.
                        SchedulerHelpProp.NextScheduleTime = default(DateTime?);
                        SchedulerHelpProp.ResetAll();
                    }
                    // The IsActive event runs synchronously while the lock is held, whereas
                    // PropertyChanged is only queued.
                    OnIsActiveChanged(this, new EventArgsIsActive(Id, IsActive));
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The sub-object setters only store the reference under the lock. They raise no change
        /// notification.
        /// </summary>
        public SchedulerExecutePeriod SchedulerExecutePeriod
        {
            get => _schedulerExecutePeriod;
            set
            {
                lock (_syncObject)
                {
                    _schedulerExecutePeriod = value;
                }
            }
        }

        public SchedulerStartDate SchedulerStartDate
        {
            get => _schedulerStartDate;
            set
            {
                lock (_syncObject)
                {
                    _schedulerStartDate = value;
                }
            }
        }

        public SchedulerAttempts SchedulerAttempts
        {
            get => _schedulerAttempts;
            set
            {
                lock (_syncObject)
                {
                    _schedulerAttempts = value;
                }
            }
        }

        public SchedulerRepeatInterval SchedulerRepeatInterval
        {
            get => _schedulerRepeatInterval;
            // This setter is private, so only the constructors assign the repeat interval object.
            // Loading and copying change it in place.
            private set
            {
                lock (_syncObject)
                {
                    _schedulerRepeatInterval = value;
                }
            }
        }

        public SchedulerRepeatType SchedulerRepeatType
        {
            get => _schedulerRepeatType;
            set
            {
                lock (_syncObject)
                {
                    _schedulerRepeatType = value;
                }
            }
        }

        public SchedulerEndDate SchedulerEndDate
        {
            get => _schedulerEndDate;
            set
            {
                lock (_syncObject)
                {
                    _schedulerEndDate = value;
                }
            }
        }

        public SchedulerHelpProp SchedulerHelpProp
        {
            get => _schedulerHelpProp;
            set
            {
                lock (_syncObject)
                {
                    _schedulerHelpProp = value;
                }
            }
        }

        /// <summary>
        /// True only for the NoRepeat and RepeatMinDeltaFromCreationToTime repeat types.
        /// </summary>
        public bool NeedCallBack => SchedulerRepeatType.RepeatType == RepeatType.NoRepeat || SchedulerRepeatType.RepeatType == RepeatType.RepeatMinDeltaFromCreationToTime;

        /// <summary>
        /// Validity depends only on the execute period. Weekly and Monthly need at least one
        /// selected day, file-triggered schedules need a file name, and OneTimeOnly and Daily are
        /// always valid. Repeat and end settings are not checked.
        /// </summary>
        public bool IsAllSettingsValid
        {
            get
            {
                if (SchedulerExecutePeriod == null)
                {
                    return false;
                }
                if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.NotSpecified)
                {
                    return false;
                }
                if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.Weekly)
                {
                    return SchedulerExecutePeriod.DaysOfWeek.Count > 0;
                }
                if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.Monthly)
                {
                    return SchedulerExecutePeriod.DaysOfMonth.Count > 0;
                }
                if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile)
                {
                    return !string.IsNullOrEmpty(SchedulerExecutePeriod.FileName);
                }
                return true;

            }
        }
        /// <summary>
        /// Used on writing to join days of week, intervals and the day repeat range.
        /// GetRepeatInterval splits on a literal comma, so changing only this constant would stop
        /// saved intervals from loading.
        /// </summary>
        private const char SEPARATOR = ',';
        /// <summary>
        /// Tells whether the calendar day of dt is a run day. Inactive schedules, days before the
        /// start, and days after a fixed end are rejected before the period is checked.
        /// </summary>
        public bool IsCurrentDayWorking(DateTime dt)
        {
            if (!IsActive)
            {
                return false;
            }
            // With a start of Now, any day before the current date is rejected.
            if (SchedulerStartDate.StartDateType == StartDateType.Now && dt.Date < DateTime.Today)
            {
                return false;
            }
            if (SchedulerStartDate.StartDateType == StartDateType.FixedDateTime && dt.Date < SchedulerStartDate.StartDate.Date)
            {
                return false;
            }
            // The end check compares the date of dt with the full EndDate value. On the end date's
            // own day, midnight is not later than EndDate, so that day still counts.
            if (SchedulerEndDate.EndDateType == EndDateType.FixedDateTime && dt.Date > SchedulerEndDate.EndDate)
            {
                return false;
            }

            bool result;
            switch (SchedulerExecutePeriod.ExecutePeriod)
            {
                case ExecutePeriod.NotSpecified:
                    result = false;
                    break;
                case ExecutePeriod.OneTimeOnly:
                    if (SchedulerStartDate.StartDateType == StartDateType.FixedDateTime)
                    {
                        // A one-time schedule runs only on its start day, or only today when it
                        // starts immediately.
                        result =  dt.Date == SchedulerStartDate.StartDate.Date;
                    }
                    else
                    {
                        result =  dt.Date == DateTime.Today;
                    }
                    break;
                case ExecutePeriod.Daily:
                    result = true;
                    break;
                case ExecutePeriod.Weekly:
                    // Weekly schedules match on the day of the week, and monthly schedules match
                    // on the day number.
                    result = SchedulerExecutePeriod.DaysOfWeek.Contains(dt.DayOfWeek);
                    break;
                case ExecutePeriod.Monthly:
                    result = SchedulerExecutePeriod.DaysOfMonth.Contains(dt.Day);
                    break;
                case ExecutePeriod.OnExecuteFile:
                    // File-triggered schedules never report a working day, because their time
                    // depends on the file and not on the calendar.
                    result = false;
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
            return result;
        }

        /// <summary>
        /// Copies by writing this instance to XML and loading the result into a new one. Event
        /// subscribers are not carried over.
        /// </summary>
        public object Clone()
        {
            // A schedule without a period cannot be cloned and throws a plain Exception.
            if (SchedulerExecutePeriod == null)
            {
                throw new Exception();
            }
            //так правильнее, ибо при дессеарилизации у нас может отлететь SchedulePer = NotSpecified и тогда в конструкторе будет ошибка
            var tmp = new Scheduler7Settings(this.Id, this.SchedulerExecutePeriod.ExecutePeriod);
            // Serialize returns an XmlDocument, so this calls the document overload. Setters on
            // the copy, including IsActive, raise their events on the new instance.
            tmp.Deserialize(this.Serialize());
            return tmp;
        }
   
        /// <summary>
        /// Copies values into the existing sub-objects through their Copy methods, so outside
        /// references to those objects stay valid. Id and IsActive go through their setters and
        /// raise their events. When IsActive becomes false, the helper state is reset and then
        /// overwritten by the copy that follows.
        /// </summary>
        public void Copy(IScheduler7Settings settings)
        {
            Id = settings.Id;
            IsActive = settings.IsActive;
            SchedulerStartDate.Copy(settings.SchedulerStartDate);
            SchedulerRepeatType.Copy(settings.SchedulerRepeatType);
            SchedulerRepeatInterval.Copy(settings.SchedulerRepeatInterval);
            SchedulerHelpProp.Copy(settings.SchedulerHelpProp);
            SchedulerExecutePeriod.Copy(settings.SchedulerExecutePeriod);
            SchedulerEndDate.Copy(settings.SchedulerEndDate);
            SchedulerAttempts.Copy(settings.SchedulerAttempts);
        }

        /// <summary>
        /// Compares the active flag, Id, validity and every sub-object through its own Equals. obj
        /// is cast directly, so it must be a Scheduler7Settings.
        /// </summary>
        public override bool Equals(object obj)
        {
            Scheduler7Settings other = (Scheduler7Settings)obj;
            if (other.IsActive.Equals(IsActive))
            {
                if (other.Id.Equals(Id))
                {
                    if (other.IsAllSettingsValid.Equals(IsAllSettingsValid) &&
                        other.SchedulerAttempts.Equals(SchedulerAttempts) &&
                        other.SchedulerEndDate.Equals(SchedulerEndDate) &&
                        other.SchedulerExecutePeriod.Equals(SchedulerExecutePeriod) &&
                        other.SchedulerRepeatInterval.Equals(SchedulerRepeatInterval) &&
                        other.SchedulerStartDate.Equals(SchedulerStartDate) &&
                        other.SchedulerHelpProp.Equals(SchedulerHelpProp) &&
                        other.SchedulerRepeatType.Equals(SchedulerRepeatType)
                        )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the document under the lock. Id and IsActive come first, followed by each section
        /// writer. The reader finds elements by name, so their order does not matter for loading.
        /// Any exception is logged and rethrown.
        /// </summary>
        public XmlDocument Serialize()
        {
            lock (_syncObject)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    XmlElement root = doc.CreateElement("Scheduler7Settings");
                    doc.AppendChild(root);

                    XmlElement elementId = doc.CreateElement("Id");
                    elementId.InnerText = Id.ToString();
                    root.AppendChild(elementId);

                    XmlElement elementIsActive = doc.CreateElement("IsActive");
                    elementIsActive.InnerText = IsActive.ToString();
                    root.AppendChild(elementIsActive);

                    SetExecutePeriod(doc, root);
                    SetStartDate(doc, root);
                    SetAttempts(doc, root);
                    SetRepeatInterval(doc, root);
                    SetRepeatType(doc, root);
                    SetEndDate(doc, root);
                    SetHelpersProperties(doc, root);

                    return doc;
                }
                catch (Exception exception)
                {
                    SchedulerLogger.Instance.Error(exception, "Scheduler7Settings.Serialize");
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Accepts only the inner elements, without a root, and wraps them in a Scheduler7Settings
        /// root. Example: "&lt;Id&gt;…&lt;/Id&gt;&lt;IsActive&gt;True&lt;/IsActive&gt;…" becomes a
        /// full document that the other overload can read.
        /// </summary>
        public void Deserialize(string settings)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<" + nameof(Scheduler7Settings) + ">" + settings + "</" + nameof(Scheduler7Settings) + ">");
            Deserialize(doc);
        }
        
        /// <summary>
        /// Id is optional: when it is missing or unparsable, the current Id stays. Everything else
        /// is read inside the try block, and errors are logged and rethrown. This method takes no
        /// lock itself, while LoadFromFile wraps it in one.
        /// </summary>
        public void Deserialize(XmlDocument doc)
        {
            if (Guid.TryParse(GetSerializedProperty(doc, "Id", false), out var guidId))
            {
                Id = guidId;
            }
            try
            {
                // IsActive is required, and a missing element throws InvalidDataException. Any Id
                // already applied stays set. A false value resets the helper state, which
                // GetHelpersProperties then overwrites.
                IsActive = bool.Parse(GetSerializedProperty(doc, "IsActive"));
                // The period is read first, because the start date, repeat type, interval and end
                // date readers all skip work for file-triggered or one-time periods.
                GetExecutePeriod(doc);
                GetStartDate(doc);
                GetAttempts(doc);
                GetRepeatType(doc);
                GetRepeatInterval(doc);
                GetEndDate(doc);
                GetHelpersProperties(doc);
            }
            catch (Exception exception)
            {
                SchedulerLogger.Instance.Error(exception, "Scheduler7Settings.Deserialize");
                throw;
            }
        }

        /// <summary>
        /// Every helper element is optional. Convert.ToInt32 and Convert.ToBoolean turn a null
        /// string into 0 and false, which matches the writer leaving out zero counts.
        /// </summary>
        private void GetHelpersProperties(XmlDocument doc)
        {
            SchedulerHelpProp.RepeatCountTotalToDo = Convert.ToInt32(GetSerializedProperty(doc, "RepeatCountTotalToDo", false));
            SchedulerHelpProp.RepeatCountTotalCompleted = Convert.ToInt32(GetSerializedProperty(doc, "RepeatCountTotalCompleted", false));
            SchedulerHelpProp.RepeatCountDayToDo = Convert.ToInt32(GetSerializedProperty(doc, "RepeatCountDayToDo", false));
            SchedulerHelpProp.RepeatCountDayCompleted = Convert.ToInt32(GetSerializedProperty(doc, "RepeatCountDayCompleted", false));
            SchedulerHelpProp.AttemptsCountToDo = Convert.ToInt32(GetSerializedProperty(doc, "AttemptsCountToDo", false));
            SchedulerHelpProp.AttemptsCountCompleted = Convert.ToInt32(GetSerializedProperty(doc, "AttemptsCountCompleted", false));
            // A missing DebuggerExecutionTime loads as 10, because the writer leaves the element
            // out when the value is 10.
            var debuggerExecutionTime = GetSerializedProperty(doc, "DebuggerExecutionTime", false);
            SchedulerHelpProp.DebuggerExecutionTime = debuggerExecutionTime == null ? 10 : Convert.ToInt32(debuggerExecutionTime);
            // TaskName is written only when it is not null, so a missing element loads as null.
            // GroupName is always written, with empty text for null, so it loads back as an empty
            // string.
            SchedulerHelpProp.TaskName = GetSerializedProperty(doc, "TaskName", false);
            SchedulerHelpProp.GroupName = GetSerializedProperty(doc, "GroupName", false);
            SchedulerHelpProp.IsTaskRunning = Convert.ToBoolean(GetSerializedProperty(doc, "IsTaskRunning", false));
            SchedulerHelpProp.IsOneTimeRunning = Convert.ToBoolean(GetSerializedProperty(doc, "IsOneTimeRunning", false));
            // The times are parsed with the invariant culture used by the writer. A missing
            // element, or one with no text, fails to parse and loads as null.
            SchedulerHelpProp.LastScheduleTime = DateTime.TryParse(GetSerializedProperty(doc, "LastScheduleTime", false), CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtLastSchedule) ? (DateTime?)dtLastSchedule : null;
            SchedulerHelpProp.LastScheduleTimeUI = DateTime.TryParse(GetSerializedProperty(doc, "LastScheduleTimeUI", false), CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtLastScheduleUI) ? (DateTime?)dtLastScheduleUI : null;
            SchedulerHelpProp.NextScheduleTime = DateTime.TryParse(GetSerializedProperty(doc, "NextScheduleTime", false), CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtNextSchedule) ? (DateTime?)dtNextSchedule : null;
        }

        /// <summary>
        /// Writes the helper state. Counts appear only when they are positive, and the reader turns
        /// missing counts into 0. LastScheduleTime and NextScheduleTime are always written, empty
        /// when null. Dates use the invariant culture to match the reader.
        /// </summary>
        private void SetHelpersProperties(XmlDocument doc, XmlElement root)
        {
            if (SchedulerHelpProp.AttemptsCountToDo > 0)
            {
                XmlElement elementAttemptCountToDo = doc.CreateElement("AttemptsCountToDo");
                elementAttemptCountToDo.InnerText = SchedulerHelpProp.AttemptsCountToDo.ToString();
                root.AppendChild(elementAttemptCountToDo);
            }
            if (SchedulerHelpProp.AttemptsCountCompleted > 0)
            {
                XmlElement elementAttemptsCountCompleted = doc.CreateElement("AttemptsCountCompleted");
                elementAttemptsCountCompleted.InnerText = SchedulerHelpProp.AttemptsCountCompleted.ToString();
                root.AppendChild(elementAttemptsCountCompleted);
            }
            if (SchedulerHelpProp.RepeatCountDayToDo > 0)
            {
                XmlElement elementRepeatCountDayToDo = doc.CreateElement("RepeatCountDayToDo");
                elementRepeatCountDayToDo.InnerText = SchedulerHelpProp.RepeatCountDayToDo.ToString();
                root.AppendChild(elementRepeatCountDayToDo);
            }
            if (SchedulerHelpProp.RepeatCountDayCompleted > 0)
            {
                XmlElement elementRepeatCountDayCompleted = doc.CreateElement("RepeatCountDayCompleted");
                elementRepeatCountDayCompleted.InnerText = SchedulerHelpProp.RepeatCountDayCompleted.ToString();
                root.AppendChild(elementRepeatCountDayCompleted);
            }
            if (SchedulerHelpProp.RepeatCountTotalToDo > 0)
            {
                XmlElement elementRepeatCountTotalToDo = doc.CreateElement("RepeatCountTotalToDo");
                elementRepeatCountTotalToDo.InnerText = SchedulerHelpProp.RepeatCountTotalToDo.ToString();
                root.AppendChild(elementRepeatCountTotalToDo);
            }
            if (SchedulerHelpProp.RepeatCountTotalCompleted > 0)
            {
                XmlElement elementRepeatCountTotalCompleted = doc.CreateElement("RepeatCountTotalCompleted");
                elementRepeatCountTotalCompleted.InnerText = SchedulerHelpProp.RepeatCountTotalCompleted.ToString();
                root.AppendChild(elementRepeatCountTotalCompleted);
            }

            var elementLST = doc.CreateElement("LastScheduleTime");
            // A null LastScheduleTime leaves the element empty, and the reader turns that back
            // into null.
            elementLST.InnerText = SchedulerHelpProp.LastScheduleTime?.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(elementLST);
          
            // LastScheduleTimeUI is written only when set. Its absence also reads back as null.
            if (SchedulerHelpProp.LastScheduleTimeUI != null)
            {
                var elementLSTUI = doc.CreateElement("LastScheduleTimeUI");
                elementLSTUI.InnerText = SchedulerHelpProp.LastScheduleTimeUI?.ToString(CultureInfo.InvariantCulture);
                root.AppendChild(elementLSTUI);
            }

            var elementNST = doc.CreateElement("NextScheduleTime");
            elementNST.InnerText = SchedulerHelpProp.NextScheduleTime != null ? ((DateTime)SchedulerHelpProp.NextScheduleTime).ToString(CultureInfo.InvariantCulture) : null;
            root.AppendChild(elementNST);

            // The value 10 is the default that the reader applies to a missing element, so it is
            // left out.
            if (SchedulerHelpProp.DebuggerExecutionTime != 10)
            {
                XmlElement elementDebuggerExecutionTime = doc.CreateElement("DebuggerExecutionTime");
                elementDebuggerExecutionTime.InnerText = SchedulerHelpProp.DebuggerExecutionTime.ToString(CultureInfo.InvariantCulture);
                root.AppendChild(elementDebuggerExecutionTime);
            }

            // Left out when null, so a null TaskName survives a round trip.
            if (SchedulerHelpProp.TaskName != null)
            {
                XmlElement elementTaskName = doc.CreateElement("TaskName");
                elementTaskName.InnerText = SchedulerHelpProp.TaskName.ToString(CultureInfo.InvariantCulture); ;
                root.AppendChild(elementTaskName);
            }

            XmlElement elementGroupName = doc.CreateElement("GroupName");
            // A null GroupName is written as empty text.
            elementGroupName.InnerText = (SchedulerHelpProp.GroupName ?? string.Empty).ToString(CultureInfo.InvariantCulture);
            root.AppendChild(elementGroupName);

            XmlElement elementIsOneTimeRunning = doc.CreateElement("IsOneTimeRunning");
            elementIsOneTimeRunning.InnerText = SchedulerHelpProp.IsOneTimeRunning.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(elementIsOneTimeRunning);

            XmlElement elementIsTaskRunning = doc.CreateElement("IsTaskRunning");
            elementIsTaskRunning.InnerText = SchedulerHelpProp.IsTaskRunning.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(elementIsTaskRunning);
        }

        /// <summary>
        /// File-triggered schedules have no start section, so the start date keeps whatever the
        /// object already holds. StartDateType is required and parsed ignoring case. StartDate is
        /// read only for a fixed start and must be in invariant format.
        /// </summary>
        private void GetStartDate(XmlDocument doc)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile)
            {
                return;
            }
            
            var startDateType = (StartDateType)Enum.Parse(typeof(StartDateType), GetSerializedProperty(doc, "StartDateType"), true);
            SchedulerStartDate.StartDateType = startDateType;
            if (SchedulerStartDate.StartDateType == StartDateType.FixedDateTime)
            {
                var startDate = DateTime.Parse(GetSerializedProperty(doc, "StartDate"), CultureInfo.InvariantCulture, DateTimeStyles.None);
                SchedulerStartDate.StartDate = startDate;
            }
        }

        /// <summary>
        /// Mirrors GetStartDate: nothing is written for file-triggered schedules, and StartDate is
        /// written only for a fixed start.
        /// </summary>
        private void SetStartDate(XmlDocument doc, XmlElement root)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile)
            {
                return;
            }
            XmlElement elementSTD = doc.CreateElement("StartDateType");
            elementSTD.InnerText = SchedulerStartDate.StartDateType.ToString();
            root.AppendChild(elementSTD);
            if (SchedulerStartDate.StartDateType == StartDateType.FixedDateTime)
            {
                XmlElement elementSD = doc.CreateElement("StartDate");
                elementSD.InnerText = SchedulerStartDate.StartDate.ToString(CultureInfo.InvariantCulture);
                root.AppendChild(elementSD);
            }
        }

        /// <summary>
        /// ExecutePeriod is required and parsed ignoring case. It is applied through
        /// ChangeExecutePeriod on the existing object. Weekly and Monthly then need their day
        /// lists, and OnExecuteFile needs both FileName and IsNeedDeleteFile. Any of these missing
        /// throws InvalidDataException.
        /// </summary>
        private void GetExecutePeriod(XmlDocument doc)
        {

            ExecutePeriod executePeriod = (ExecutePeriod)Enum.Parse(typeof(ExecutePeriod), GetSerializedProperty(doc, "ExecutePeriod"), true);
            SchedulerExecutePeriod.ChangeExecutePeriod(executePeriod);
            switch (SchedulerExecutePeriod.ExecutePeriod)
            {
                case ExecutePeriod.OneTimeOnly:
                case ExecutePeriod.Daily:
                case ExecutePeriod.NotSpecified:
                    break;
                case ExecutePeriod.Weekly:
                    string tmp = GetSerializedProperty(doc, "DaysOfWeek");
                    // The text is the comma-joined list that SetExecutePeriod writes, such as
                    // "Monday,Friday".
                    IList<DayOfWeek> days = SchedulerExecutePeriod.DaysOfWeekParseFromString(tmp);
                    SchedulerExecutePeriod.SetDaysOfWeek(days.ToArray());
                    break;
                case ExecutePeriod.Monthly:
                    string templ = GetSerializedProperty(doc, "DaysOfMonth");
                    IList<int> dm = SchedulerExecutePeriod.DaysOfMonthParseFromString(templ);
                    SchedulerExecutePeriod.SetDaysOfMonth(dm.ToArray());
                    break;
                case ExecutePeriod.OnExecuteFile:
                    string tmprr = GetSerializedProperty(doc, "FileName");
                    SchedulerExecutePeriod.FileName = tmprr;
                    string tmprt = GetSerializedProperty(doc, "IsNeedDeleteFile");
                    SchedulerExecutePeriod.IsNeedDeleteFile = Convert.ToBoolean(tmprt);
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Writes the period name and only the data that period uses. Day-of-week values are joined
        /// by enum name, so Monday and Friday become "Monday,Friday".
        /// </summary>
        private void SetExecutePeriod(XmlDocument doc, XmlElement root)
        {
            XmlElement elementEP = doc.CreateElement("ExecutePeriod");
            elementEP.InnerText = SchedulerExecutePeriod.ExecutePeriod.ToString();
            root.AppendChild(elementEP);
            switch (SchedulerExecutePeriod.ExecutePeriod)
            {
                case ExecutePeriod.OneTimeOnly:
                case ExecutePeriod.Daily:
                case ExecutePeriod.NotSpecified:
                    break;
                case ExecutePeriod.Weekly:
                    XmlElement elementDOW = doc.CreateElement("DaysOfWeek");
                    elementDOW.InnerText = string.Join(SEPARATOR.ToString(), SchedulerExecutePeriod.DaysOfWeek);
                    root.AppendChild(elementDOW);
                    break;
                case ExecutePeriod.Monthly:
                    XmlElement elementDOM = doc.CreateElement("DaysOfMonth");
                    // The day list is stored as DaysOfMonthHumanView, and GetExecutePeriod hands
                    // exactly this text to DaysOfMonthParseFromString, so the two formats must
                    // agree.
                    elementDOM.InnerText = SchedulerExecutePeriod.DaysOfMonthHumanView;
                    root.AppendChild(elementDOM);
                    break;
                case ExecutePeriod.OnExecuteFile:
                    XmlElement elementFN = doc.CreateElement("FileName");
                    elementFN.InnerText = SchedulerExecutePeriod.FileName;
                    root.AppendChild(elementFN);
                    XmlElement elementNeedDelete = doc.CreateElement("IsNeedDeleteFile");
                    elementNeedDelete.InnerText = SchedulerExecutePeriod.IsNeedDeleteFile.ToString();
                    root.AppendChild(elementNeedDelete);
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
            return;
        }

        /// <summary>
        /// Both elements are required. A range containing a hyphen is split into lower and upper
        /// bounds, and anything else is read as one number. Example: "2-5" gives SetAttemptRange(2,
        /// 5), and "3" gives SetAttemptRange(3).
        /// </summary>
        private void GetAttempts(XmlDocument doc)
        {
            string attemptsRange = GetSerializedProperty(doc, "AttemptsRange");
            string isClearSuccess = GetSerializedProperty(doc, "IsClearSuccess");
            if (attemptsRange.Contains("-"))
            {
                SchedulerAttempts.SetAttemptRange(Convert.ToInt32(attemptsRange.Split('-')[0]), Convert.ToInt32(attemptsRange.Split('-')[1]));
            }
            else
            {
                SchedulerAttempts.SetAttemptRange(Convert.ToInt32(attemptsRange));
            }
            SchedulerAttempts.SetIsClearSuccess(Convert.ToBoolean(isClearSuccess));
        }

        /// <summary>
        /// The range is stored as its HumanView text. GetAttempts reads it back either as one
        /// number or as two numbers joined by a hyphen.
        /// </summary>
        private void SetAttempts(XmlDocument doc, XmlElement root)
        {
            XmlElement elementAT = doc.CreateElement("AttemptsRange");
            elementAT.InnerText = SchedulerAttempts.AttemptsRange.HumanView;
            root.AppendChild(elementAT);
            XmlElement elementISCS = doc.CreateElement("IsClearSuccess");
            elementISCS.InnerText = SchedulerAttempts.IsClearSuccess.ToString();
            root.AppendChild(elementISCS);
        }

        /// <summary>
        /// File-triggered and one-time schedules have no interval section. Otherwise existing
        /// intervals are cleared first, so repeated loads do not pile up. Intervals is optional.
        /// </summary>
        private void GetRepeatInterval(XmlDocument doc)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile || SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OneTimeOnly)
            {
                return;
            }
            SchedulerRepeatInterval.RemoveAllIntervals();
            
            string tmp = GetSerializedProperty(doc, "Intervals", false);

            if (tmp != null)
            {
                // Example: "09:00-12:00,15:30" gives the interval 09:00–12:00 and the zero-length
                // interval 15:30–15:30. Pieces without a colon, or that fail to parse, are skipped
                // without an error.
                var intervals = tmp.Split(',');
                foreach (var interval in intervals)
                {
                    if (interval.Contains(":"))
                    {
                        if (!interval.Contains("-"))
                        {
                            // DateTime.TryParse here uses the current culture, and only the time
                            // of day of the parsed value is kept.
                            if (DateTime.TryParse(interval, out var interstart))
                            {
                                SchedulerRepeatInterval.AddInterval(new Interval(interstart.TimeOfDay, interstart.TimeOfDay));
                            }
                        }
                        else
                        {
                            if (DateTime.TryParse(interval.Split('-')[0], out var interstart) && DateTime.TryParse(interval.Split('-')[1], out var interend))
                            {
                                // An end of midnight becomes a full day, so "22:00-00:00" runs to
                                // the end of the day instead of ending before it starts.
                                SchedulerRepeatInterval.AddInterval(new Interval(interstart.TimeOfDay, interend.TimeOfDay == TimeSpan.FromSeconds(0) ? new TimeSpan(1, 0, 0, 0) : interend.TimeOfDay));
                            }
                        }
                    }
                }
            }

            // The flag is reset to false before reading. The writer stores it only when intervals
            // exist, so a schedule without intervals loads with the flag off.
            SchedulerRepeatInterval.SetStopExecutionOutsideOfIntervals(false);
            string tmp2 = GetSerializedProperty(doc, "StopExecutionOutsideOfIntervals", false);
            if (tmp2 != null)
            {
                SchedulerRepeatInterval.SetStopExecutionOutsideOfIntervals(Convert.ToBoolean(tmp2));
            }
        }

        /// <summary>
        /// Writes nothing for file-triggered or one-time schedules, and writes nothing at all when
        /// no intervals exist. Each interval's text form must be a time or two times joined by a
        /// hyphen, for GetRepeatInterval to load it.
        /// </summary>
        private void SetRepeatInterval(XmlDocument doc, XmlElement root)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile || SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OneTimeOnly)
            {
                return;
            }
            if (SchedulerRepeatInterval.Intervals.Count > 0)
            {
                XmlElement elementI = doc.CreateElement("Intervals");
                elementI.InnerText = string.Join(SEPARATOR.ToString(), SchedulerRepeatInterval.Intervals);
                root.AppendChild(elementI);

                XmlElement elementSeOI = doc.CreateElement("StopExecutionOutsideOfIntervals");
                elementSeOI.InnerText = SchedulerRepeatInterval.StopExecutionOutsideOfIntervals.ToString();
                root.AppendChild(elementSeOI);
            }
        }
        
        /// <summary>
        /// Skipped for file-triggered and one-time schedules. Otherwise RepeatType is required and
        /// parsed ignoring case, and every type except NoRepeat also needs RepeatCountDayRange.
        /// </summary>
        private void GetRepeatType(XmlDocument doc)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile || SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OneTimeOnly)
            {
                return;
            }
            RepeatType repeatType = (RepeatType)Enum.Parse(typeof(RepeatType), GetSerializedProperty(doc, "RepeatType"), true);
            SchedulerRepeatType.ChangeRepeatType(repeatType);
            switch (repeatType)
            {
                case RepeatType.NoRepeat:
                    break;
                case RepeatType.RepeatMinDeltaFromCreationToTime:
                case RepeatType.RepeatMinIntervalFromStartToTime:
                case RepeatType.RepeatCountDayCreationToTime:
                    string tmp = GetSerializedProperty(doc, "RepeatCountDayRange");
                    // For a hyphenated range, a part that is not a whole number leaves the range
                    // unchanged without an error. A single value goes through Convert.ToInt32,
                    // which throws on bad text.
                    if (tmp.Contains("-"))
                    {
                        if (int.TryParse(tmp.Split('-')[0], out var daysMin) && int.TryParse(tmp.Split('-')[1], out var daysMax))
                        {
                            SchedulerRepeatType.SetRepeatCountDayRange(
                                daysMin,
                                daysMax
                            );
                        }
                    }
                    else
                    {
                        SchedulerRepeatType.SetRepeatCountDayRange(
                            Convert.ToInt32(tmp)
                            );
                    }
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Mirrors GetRepeatType: the section is skipped for the same periods, and the range is
        /// written for every repeat type except NoRepeat.
        /// </summary>
        private void SetRepeatType(XmlDocument doc, XmlElement root)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile || SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OneTimeOnly)
            {
                return;
            }
            XmlElement elementRT = doc.CreateElement("RepeatType");
            elementRT.InnerText = SchedulerRepeatType.RepeatType.ToString();
            root.AppendChild(elementRT);
            switch (SchedulerRepeatType.RepeatType)
            {
                case RepeatType.NoRepeat:
                    break;
                case RepeatType.RepeatMinDeltaFromCreationToTime:
                case RepeatType.RepeatMinIntervalFromStartToTime:
                case RepeatType.RepeatCountDayCreationToTime:
                    XmlElement elementrcdv = doc.CreateElement("RepeatCountDayRange");
                    elementrcdv.InnerText = string.Join(SEPARATOR.ToString(), SchedulerRepeatType.RepeatCountDayRange);
                    root.AppendChild(elementrcdv);
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Skipped for file-triggered and one-time schedules. EndDateType is required. A fixed end
        /// needs an EndDate in invariant format, a total count needs a range in the same
        /// one-or-two-number form as the attempts, and NoEndDate reads nothing more.
        /// </summary>
        private void GetEndDate(XmlDocument doc)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile || SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OneTimeOnly)
            {
                return;
            }
            EndDateType endDateType = (EndDateType)Enum.Parse(typeof(EndDateType), GetSerializedProperty(doc, "EndDateType"), true);
            SchedulerEndDate.EndDateType = endDateType;
            switch (SchedulerEndDate.EndDateType)
            {
                case EndDateType.FixedDateTime:
                    DateTime endDate = DateTime.Parse(GetSerializedProperty(doc, "EndDate"), CultureInfo.InvariantCulture, DateTimeStyles.None);
                    SchedulerEndDate.EndDate = endDate;
                    break;
                case EndDateType.RepeatCountTotal:
                    string tmp = GetSerializedProperty(doc, "RepeatCountTotalRange");
                    if (tmp.Contains("-"))
                    {
                        SchedulerEndDate.SetRepeatCountTotalRange(
                            Convert.ToInt32(tmp.Split('-')[0]),
                            Convert.ToInt32(tmp.Split('-')[1])
                        );
                    }
                    else
                    {
                        SchedulerEndDate.SetRepeatCountTotalRange(
                            Convert.ToInt32(tmp)
                            );
                    }
                    break;
                case EndDateType.NoEndDate:
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Mirrors GetEndDate, writing EndDate in the invariant culture or the total range as its
        /// HumanView text.
        /// </summary>
        private void SetEndDate(XmlDocument doc, XmlElement root)
        {
            if (SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OnExecuteFile || SchedulerExecutePeriod.ExecutePeriod == ExecutePeriod.OneTimeOnly)
            {
                return;
            }
            XmlElement elementEDT = doc.CreateElement("EndDateType");
            elementEDT.InnerText = SchedulerEndDate.EndDateType.ToString();
            root.AppendChild(elementEDT);

            switch (SchedulerEndDate.EndDateType)
            {
                case EndDateType.FixedDateTime:
                    XmlElement elementED = doc.CreateElement("EndDate");
                    elementED.InnerText = SchedulerEndDate.EndDate.ToString(CultureInfo.InvariantCulture);
                    root.AppendChild(elementED);
                    break;
                case EndDateType.RepeatCountTotal:
                    XmlElement elementrct = doc.CreateElement("RepeatCountTotalRange");
                    elementrct.InnerText = SchedulerEndDate.RepeatCountTotalRange.HumanView;
                    root.AppendChild(elementrct);
                    break;
                case EndDateType.NoEndDate:
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Serialize holds the lock only while the document is built. Writing to disk happens after
        /// the lock is released.
        /// </summary>
        public void SaveToFile(string fileName)
        {
            XmlDocument doc = Serialize();
            doc.Save(fileName);
        }

        /// <summary>
        /// Holds the lock for the whole load. The setters inside Deserialize take the same lock
        /// again, which works because a monitor can be re-entered by the thread that holds it.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            lock (_syncObject)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                Deserialize(doc);
                doc = null;
            }
        }
        
        /// <summary>
        /// Looks up a direct child of a root element named Scheduler7Settings. A document with any
        /// other root yields no values at all. A missing element throws InvalidDataException when
        /// required, and returns null otherwise. An element present with no text returns an empty
        /// string.
        /// </summary>
        private static string GetSerializedProperty(XmlDocument doc, string xpath, bool throwException = true)
        {
            string value = null;
            // If the element appears more than once, SelectSingleNode returns the first one.
            XmlNode node = doc.SelectSingleNode($"{nameof(Scheduler7Settings)}/" + xpath);
            if (node != null)
            {
                value = node.InnerText;
            }
            else if(throwException)
            {
                throw new InvalidDataException($"{xpath} is null");
            }
            return value;
        }



    }
}
