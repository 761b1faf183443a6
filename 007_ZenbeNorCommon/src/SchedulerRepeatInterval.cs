using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ZenbeNor.Common
{
    /// <summary>
    /// The times of day in which a task may start: windows (from - to) and single times (from ==
    /// to). With no interval set, the whole day is one window.
    /// </summary>
    [Serializable]
    public class SchedulerRepeatInterval
    {
        private readonly object _syncObject = new object();

        private readonly List<Interval> _intervals;

        private BoolValue _stopExecutionOutsideOfIntervals;

        public SchedulerRepeatInterval()
        {
            _intervals = new List<Interval>();
            SetStopExecutionOutsideOfIntervals(false);
        }

        public ReadOnlyCollection<Interval> Intervals => _intervals.AsReadOnly();

        public BoolValue StopExecutionOutsideOfIntervals => _stopExecutionOutsideOfIntervals;

        private List<Interval> DayIntervals
        {
            get
            {
                lock (_syncObject)
                {
                    return _intervals.Count > 0
                        ? _intervals.OrderBy(x => x.TimeFrom).ToList()
                        : new List<Interval> { new Interval(TimeSpan.Zero, TimeSpan.FromDays(1)) };
                }
            }
        }

        public void AddInterval(Interval interval)
        {
            lock (_syncObject)
            {
                _intervals.Add(interval);
            }
        }

        public void RemoveAllIntervals()
        {
            lock (_syncObject)
            {
                _intervals.Clear();
            }
        }

        public void SetStopExecutionOutsideOfIntervals(bool value)
        {
            if (_stopExecutionOutsideOfIntervals == null)
                _stopExecutionOutsideOfIntervals = new BoolValue(value);
            else
                _stopExecutionOutsideOfIntervals.Value = value;
        }

        public bool IntervalsContainsCurrentTime(DateTime dateTime)
        {
            return DayIntervals.Any(x => x.Contains(dateTime.TimeOfDay));
        }

        /// <summary>
        /// Window time left in the day from the given time on; single times add nothing.
        /// </summary>
        public TimeSpan FindTotalTimeInterval(DateTime dateTime)
        {
            var time = dateTime.TimeOfDay;
            var total = TimeSpan.Zero;
            foreach (var interval in DayIntervals.Where(x => !x.IsSingle))
            {
                var from = interval.TimeFrom > time ? interval.TimeFrom : time;
                if (interval.TimeTo > from) total += interval.TimeTo - from;
            }
            return total;
        }

        /// <summary>
        /// A single time is still ahead on that day when it has not passed by more than its minute
        /// and no run has started at or after it on that day.
        /// </summary>
        public bool HaveSingleIntervals(DateTime dateTime, DateTime? lastScheduleTime)
        {
            return DayIntervals.Any(x => IsSingleAhead(x, dateTime, lastScheduleTime));
        }

        private static bool IsSingleAhead(Interval interval, DateTime dateTime, DateTime? lastScheduleTime)
        {
            if (!interval.IsSingle || dateTime.TimeOfDay > interval.TimeFrom + interval.Length) return false;
            return lastScheduleTime == null || lastScheduleTime.Value.Date != dateTime.Date ||
                   lastScheduleTime.Value.TimeOfDay < interval.TimeFrom;
        }

        /// <summary>
        /// The earliest time of day, from the given time on, at which a run may start: the time
        /// itself inside a window or a single time's minute, else the next start.
        /// </summary>
        public TimeSpan FindNextTime(DateTime dateTime, DateTime? lastScheduleTime)
        {
            var time = dateTime.TimeOfDay;
            foreach (var interval in DayIntervals)
            {
                if (interval.IsSingle)
                {
                    if (!IsSingleAhead(interval, dateTime, lastScheduleTime)) continue;
                }
                else if (interval.TimeTo <= time || interval.TimeTo <= interval.TimeFrom)
                {
                    continue;
                }

                return interval.TimeFrom > time ? interval.TimeFrom : time;
            }
            return time;
        }

        /// <summary>
        /// Spreads count runs evenly over the day's intervals and gives the time of run index,
        /// e.g. 3 runs in 09:00 - 12:00 fall at 09:00, 10:00 and 11:00.
        /// </summary>
        public TimeSpan FindTimeInInterval(int count, int index)
        {
            var intervals = DayIntervals.Where(x => x.Length > TimeSpan.Zero).ToList();
            var total = intervals.Aggregate(TimeSpan.Zero, (sum, x) => sum + x.Length);
            var offset = TimeSpan.FromTicks(total.Ticks / count * index);
            foreach (var interval in intervals)
            {
                if (offset < interval.Length) return interval.TimeFrom + offset;
                offset -= interval.Length;
            }
            return TimeSpan.Zero;
        }

        public void Copy(SchedulerRepeatInterval source)
        {
            RemoveAllIntervals();
            foreach (var interval in source.Intervals)
                AddInterval((Interval) interval.Clone());
            SetStopExecutionOutsideOfIntervals(source.StopExecutionOutsideOfIntervals.Value);
        }
    }
}
