/*
 * Holds runtime bookkeeping for a scheduled task. This covers its name, running flags, attempt and
 * repeat counters split into to-do and completed, last and next schedule times, a debugger
 * execution time and a group name. Most setters only store the value under _syncObject. Only
 * DebuggerExecutionTime and GroupName queue PropertyChanged, and they are also the only values
 * Copy transfers. ResetAll zeroes the counters and clears the flags and times, but leaves the
 * name, group, debugger time and LastScheduleTimeUI untouched.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenbeNor.Common
{
    [Serializable]
    public class SchedulerHelpProp : INotifyPropertyChanged
    {
        private readonly object _syncObject = new object();

        #region Поля

        private string _taskName;
        private bool _isTaskRunning;
        private bool _isOneTimeRunning;

        private int _attemptsCountToDo;
        private int _attemptsCountCompleted;

        private int _repeatCountDayToDo;
        private int _repeatCountDayCompleted;

        private int _repeatCountTotalToDo;
        private int _repeatCountTotalCompleted;

        private DateTime? _lastScheduleTime;
        private DateTime? _nextScheduleTime;

        /// <summary>
        /// Starts at 10. The setter rejects values below 1, so the field never drops below 1
        /// through this class.
        /// </summary>
        private int _debuggerExecutionTime = 10;
        private string _groupName;

        #endregion

        /// <summary>
        /// Fields keep their initial values: counters 0, flags false, times null,
        /// DebuggerExecutionTime 10.
        /// </summary>
        public SchedulerHelpProp()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            NotifyPropertyChangedEventQueue.Instance.Enqueue(() =>
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        #region Свойства

        public string TaskName
        {
            get => _taskName;
            set
            {
                // The lock covers only the write and the getter does not lock. No notification is
                // queued, so bound listeners do not see TaskName changes.
                lock (_syncObject)
                {
                    _taskName = value;
                }
            }
        }

        public bool IsTaskRunning
        {
            get => _isTaskRunning;
            set
            {
                lock (_syncObject)
                {
                    _isTaskRunning = value;
                }
            }
        }

        public bool IsOneTimeRunning
        {
            get => _isOneTimeRunning;
            set
            {
                lock (_syncObject)
                {
                    _isOneTimeRunning = value;
                }
            }
        }

        /// <summary>
        /// The total counters pair a target with a completed tally; nothing in this class compares
        /// or limits them.
        /// </summary>
        public int RepeatCountTotalToDo
        {
            get => _repeatCountTotalToDo;
            set
            {
                lock (_syncObject)
                {
                    _repeatCountTotalToDo = value;
                }
            }
        }

        public int RepeatCountTotalCompleted
        {
            get => _repeatCountTotalCompleted;
            set
            {
                lock (_syncObject)
                {
                    _repeatCountTotalCompleted = value;
                }
            }
        }

        /// <summary>
        /// The per-day counters follow the same target and completed pattern, and ResetAll zeroes
        /// them along with the totals.
        /// </summary>
        public int RepeatCountDayToDo
        {
            get => _repeatCountDayToDo;
            set
            {
                lock (_syncObject)
                {
                    _repeatCountDayToDo = value;
                }
            }
        }

        public int RepeatCountDayCompleted
        {
            get => _repeatCountDayCompleted;
            set
            {
                lock (_syncObject)
                {
                    _repeatCountDayCompleted = value;
                }
            }
        }

        /// <summary>
        /// The attempt counters are plain stored values, changed by assignment and zeroed by
        /// ResetAll.
        /// </summary>
        public int AttemptsCountToDo
        {
            get => _attemptsCountToDo;
            set
            {
                lock (_syncObject)
                {
                    _attemptsCountToDo = value;
                }
            }
        }

        public int AttemptsCountCompleted
        {
            get => _attemptsCountCompleted;
            set
            {
                lock (_syncObject)
                {
                    _attemptsCountCompleted = value;
                }
            }
        }

        public DateTime? LastScheduleTime
        {
            get => _lastScheduleTime;
            set
            {
                lock (_syncObject)
                {
                    // Only non-null values reach LastScheduleTimeUI. After ResetAll sets
                    // LastScheduleTime to null, the UI copy still holds the last real time.
                    if (value.HasValue)
                        LastScheduleTimeUI = value;
                    _lastScheduleTime = value;
                }
            }
        }
    
        /// <summary>
        /// A plain auto-property with no lock and no notification, which outside code may also set
        /// directly.
        /// </summary>
        public DateTime? LastScheduleTimeUI { get; set; }

        public DateTime? NextScheduleTime
        {
            get => _nextScheduleTime;
            set
            {
                lock (_syncObject)
                {
                    // Nullable comparison treats two nulls as equal, so assigning null twice
                    // returns early. No notification is raised either way.
                    if (_nextScheduleTime == value) return;
                    _nextScheduleTime = value;
                }
            }
        }

        public int DebuggerExecutionTime
        {
            get => _debuggerExecutionTime;
            set
            {
                lock (_syncObject)
                {
                    // Values such as 0 or -5 are ignored and the previous value is kept.
                    if (value < 1 || _debuggerExecutionTime == value) return;
                    _debuggerExecutionTime = value;
                    OnPropertyChanged();
                }
            }
        }

        public string GroupName
        {
            get => _groupName;
            set
            {
                lock (_syncObject)
                {
                    if (value == _groupName) return;
                    _groupName = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion

        /// <summary>
        /// Each property setter runs and takes the lock separately; TaskName, GroupName and
        /// DebuggerExecutionTime are not reset.
        /// </summary>
        public void ResetAll()
        {
            IsTaskRunning = false;
            IsOneTimeRunning = false;
            LastScheduleTime = null;
            NextScheduleTime = null;
            AttemptsCountToDo = 0;
            AttemptsCountCompleted = 0;
            RepeatCountDayToDo = 0;
            RepeatCountDayCompleted = 0;
            RepeatCountTotalToDo = 0;
            RepeatCountTotalCompleted = 0;
        }

        /// <summary>
        /// Only the two configuration values are copied. The runtime counters and times of this
        /// instance stay as they are.
        /// </summary>
        public void Copy(SchedulerHelpProp source)
        {
            DebuggerExecutionTime = source.DebuggerExecutionTime;
            GroupName = source.GroupName;
        }
    }
}
