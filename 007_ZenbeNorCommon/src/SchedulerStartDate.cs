using System;

namespace ZenbeNor.Common
{
    /// <summary>
    /// When a task may first run: from now on, or from a fixed date and time.
    /// </summary>
    [Serializable]
    public class SchedulerStartDate
    {
        private readonly object _syncObject = new object();
        private StartDateType _startDateType;
        private DateTime _startDate;

        public SchedulerStartDate()
        {
        }

        public StartDateType StartDateType
        {
            get => _startDateType;
            set
            {
                lock (_syncObject)
                {
                    _startDateType = value;
                }
            }
        }

        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                lock (_syncObject)
                {
                    _startDate = value;
                }
            }
        }

        public void Copy(SchedulerStartDate source)
        {
            StartDateType = source.StartDateType;
            StartDate = source.StartDate;
        }
    }
}
