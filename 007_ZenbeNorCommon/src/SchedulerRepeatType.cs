using System;

namespace ZenbeNor.Common
{
    /// <summary>
    /// How a task repeats within a day, with the range its repeat type reads: minutes between runs,
    /// or runs per day.
    /// </summary>
    [Serializable]
    public class SchedulerRepeatType
    {
        private readonly object _syncObject = new object();
        private RepeatType _repeatType;
        private Range _repeatCountDayRange;

        public SchedulerRepeatType(RepeatType repeatType)
        {
            ChangeRepeatType(repeatType);
            SetRepeatCountDayRange(1);
        }

        public RepeatType RepeatType => _repeatType;

        public Range RepeatCountDayRange => _repeatCountDayRange;

        public void ChangeRepeatType(RepeatType repeatType)
        {
            lock (_syncObject)
            {
                _repeatType = repeatType;
            }
        }

        public void SetRepeatCountDayRange(int count)
        {
            SetRepeatCountDayRange(count, count);
        }

        public void SetRepeatCountDayRange(int from, int to)
        {
            lock (_syncObject)
            {
                if (_repeatCountDayRange == null)
                {
                    _repeatCountDayRange = new Range(from, to);
                }
                else
                {
                    _repeatCountDayRange.From = from;
                    _repeatCountDayRange.To = to;
                }
            }
        }

        public void Copy(SchedulerRepeatType source)
        {
            ChangeRepeatType(source.RepeatType);
            SetRepeatCountDayRange(source.RepeatCountDayRange.From, source.RepeatCountDayRange.To);
        }
    }
}
