/*
 * Holds when a schedule stops (a mode, a fixed end date and a Range of total repeats) and keeps
 * the three consistent as any one changes. Mode changes reset or create the range, a real date
 * forces the FixedDateTime mode, and the date getter fills in the current time when that mode has
 * none. Range mutations reach listeners twice: at once through RepeatCountTotalRangeDataChanged
 * and later through the queued PropertyChanged. The setters share one lock object, which the
 * getters don't take.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenbeNor.Common
{
    [Serializable]
    public class SchedulerEndDate : INotifyPropertyChanged
    {
        private readonly object _syncObject = new object();
        private EndDateType _endDateType;
        private DateTime _endDate;


        /// <summary>
        /// Stays null until a mode is set or a Set method runs, since nothing creates it at
        /// construction, so readers of RepeatCountTotalRange must allow for null before then.
        /// </summary>
        private Range _repeatCountTotalRange;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            NotifyPropertyChangedEventQueue.Instance.Enqueue(() =>
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        #region Properties

        public EndDateType EndDateType
        {
            get => _endDateType;
            set
            {
                lock (_syncObject)
                {
                    if (value == _endDateType) return;
                    _endDateType = value;
                    // Switching to FixedDateTime or NoEndDate resets the repeat count to 1; RepeatCountTotal keeps an
                    // existing range.
                    switch (value)
                    {
                        case EndDateType.RepeatCountTotal:
                            // The nested range setter takes the same lock again, which Monitor
                            // allows on the thread already holding it.
                            if (_repeatCountTotalRange == null) SetRepeatCountTotalRange(1);
                            break;
                        case EndDateType.FixedDateTime:
                            SetRepeatCountTotalRange(1);
                            break;
                        case EndDateType.NoEndDate:
                            SetRepeatCountTotalRange(1);
                            // The field is cleared directly, so only the EndDateType change is
                            // raised, not one for EndDate.
                            _endDate = DateTime.MinValue;
                            break;
                    }

                    OnPropertyChanged();
                }
            }
        }

        public DateTime EndDate
        {
            get
            {
                // A getter with a side effect: reading an unset date under FixedDateTime fixes it to the
                // current time.
                if (EndDateType == EndDateType.FixedDateTime && _endDate == DateTime.MinValue) _endDate = DateTime.Now;
                return _endDate;
            }
            set
            {
                lock (_syncObject)
                {
                    // Any real date forces the FixedDateTime mode before the equality check, so this
                    // happens even when the date is unchanged.
                    if (value != DateTime.MinValue) EndDateType = EndDateType.FixedDateTime;
                    // Example: assigning DateTime.MinValue while in FixedDateTime leaves the mode
                    // as it is, and the next read then returns DateTime.Now and stores it.
                    if (value == _endDate) return;
                    _endDate = value;
                    OnPropertyChanged();
                }
            }
        }

        public Range RepeatCountTotalRange
        {
            get => _repeatCountTotalRange;
            private set
            {
                lock (_syncObject)
                {
                    if (value == null || value.Equals(_repeatCountTotalRange)) return;
                    if (_repeatCountTotalRange == null)
                    {
                        _repeatCountTotalRange = value;
                        // Only the first instance is subscribed, and the Set methods mutate it
                        // afterwards, so later range edits keep flowing to
                        // OnRepeatCountTotalRangeDataChanged.
                        _repeatCountTotalRange.DataChanged += (o, e) => OnRepeatCountTotalRangeDataChanged(o, e);
                    }
                    else
                    {
                        _repeatCountTotalRange = value;
                    }
                }
            }
        }

        #endregion

        #region EventHandler

        public event EventHandler RepeatCountTotalRangeDataChanged;

        private void OnRepeatCountTotalRangeDataChanged(object sender, EventArgs e)
        {
            // The plain event passes the Range itself as sender and runs at once, while the
            // PropertyChanged that follows is only queued.
            RepeatCountTotalRangeDataChanged?.Invoke(sender, e);
            OnPropertyChanged(nameof(RepeatCountTotalRange));
        }

        #endregion

        #region SetMethods

        public void SetRepeatCountTotalRange(Range range)
        {
            SetRepeatCountTotalRange(range.From, range.To);
        }

        public void SetRepeatCountTotalRange(int count)
        {
            SetRepeatCountTotalRange(count, count);
        }

        public void SetRepeatCountTotalRange(int from, int to)
        {
            if (RepeatCountTotalRange == null)
            {
                RepeatCountTotalRange = new Range(from, to);
            }
            else
            {
                RepeatCountTotalRange.From = from;
                RepeatCountTotalRange.To = to;
            }
        }

        #endregion

        public void Copy(SchedulerEndDate source)
        {
            // Order matters: setting EndDate switches the type to FixedDateTime, and the type is assigned
            // last so the source's type wins; its switch may then reset the count to 1.
            EndDate = source.EndDate;
            // A source with no range leaves this object's range as it was. Example: a NoEndDate
            // source yields EndDate MinValue, which leaves the mode unchanged; assigning NoEndDate
            // next, if this object had another mode, resets the count to 1 and clears the date.
            if (source.RepeatCountTotalRange != null) SetRepeatCountTotalRange(source.RepeatCountTotalRange);
            EndDateType = source.EndDateType;
        }
    }
}
