/*
 * Holds a scheduler's attempt settings (a Range of attempt counts and a BoolValue flag) and
 * reports their changes as PropertyChanged. The constructor creates both objects once, as 1..1 and
 * false. After that, the public Set methods and Copy change values inside those same instances
 * rather than replacing them, so the DataChanged subscriptions made in the private setters stay
 * attached.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenbeNor.Common
{
    [Serializable]
    public class SchedulerAttempts : INotifyPropertyChanged
    {
        private readonly object _syncObject = new object();
        private Range _attemptsRange;
        private BoolValue _isClearSuccess;

        public SchedulerAttempts()
        {
            SetAttemptRange(1);
            SetIsClearSuccess(false);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raising is deferred to the shared NotifyPropertyChangedEventQueue, and the lambda reads
        /// PropertyChanged only when the queued action runs, so the handlers attached at that
        /// moment are the ones that get called.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            NotifyPropertyChangedEventQueue.Instance.Enqueue(() =>
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        #region Properties

        public BoolValue IsClearSuccess
        {
            get => _isClearSuccess;
            private set
            {
                lock (_syncObject)
                {
                    // Null and equal values are ignored, and an instance is subscribed to only
                    // when the field is null, which through SetIsClearSuccess happens once, from
                    // the constructor.
                    if (value == null || value.Equals(_isClearSuccess)) return;
                    if (_isClearSuccess == null)
                    {
                        _isClearSuccess = value;
                        _isClearSuccess.DataChanged += (o, e) => OnPropertyChanged(nameof(IsClearSuccess));
                    }
                    else
                    {
                        _isClearSuccess = value;
                    }
                }
            }
        }

        public Range AttemptsRange
        {
            get => _attemptsRange;
            private set
            {
                lock (_syncObject)
                {
                    if (value == null || value.Equals(_attemptsRange)) return;
                    if (_attemptsRange == null)
                    {
                        _attemptsRange = value;
                        _attemptsRange.DataChanged += (o, e) => OnPropertyChanged(nameof(AttemptsRange));
                    }
                    else
                    {
                        _attemptsRange = value;
                    }
                }
            }
        }

        #endregion

        #region SetMethods

        public void SetIsClearSuccess(bool val)
        {
            if (IsClearSuccess == null)
                IsClearSuccess = new BoolValue(val);
            else
                IsClearSuccess.Value = val;
        }

        /// <summary>
        /// A single count becomes a fixed range: for example, 3 gives From 3 and To 3.
        /// </summary>
        public void SetAttemptRange(int count)
        {
            SetAttemptRange(count, count);
        }

        public void SetAttemptRange(Range range)
        {
            SetAttemptRange(range.From, range.To);
        }

        /// <summary>
        /// Mutates the existing range when there is one, setting From before To, and no ordering
        /// between the two values is enforced here.
        /// </summary>
        public void SetAttemptRange(int from, int to)
        {
            if (AttemptsRange == null)
            {
                AttemptsRange = new Range(from, to);
            }
            else
            {
                AttemptsRange.From = from;
                AttemptsRange.To = to;
            }
        }

        #endregion

        /// <summary>
        /// A null source, or one whose AttemptsRange or IsClearSuccess is null, throws at the first
        /// member access.
        /// </summary>
        public void Copy(SchedulerAttempts source)
        {
            // Copies the source's values into this object's own instances.
            SetAttemptRange(source.AttemptsRange);
            SetIsClearSuccess(source.IsClearSuccess.Value);
        }
    }
}
