/*
 * Defines small mutable holders used by the scheduler settings classes: BoolValue, an integer
 * Range kept in order From ≤ To, and a time-of-day Interval. BoolValue and Range raise DataChanged
 * when their values change, and the owning classes turn that into queued PropertyChanged
 * notifications. Interval raises no events. BoolValue and Range compare by value, and all three
 * clone into new objects with the same values.
 */
using System;

namespace ZenbeNor.Common
{
    [Serializable]
    public class BoolValue : ICloneable
    {
        private readonly object _syncObject = new object();

        private bool _val;

        public BoolValue(bool value)
        {
            Value = value;
        }

        public event EventHandler DataChanged;

        private void OnDataChanged(object sender, EventArgs e)
        {
            DataChanged?.Invoke(sender, e);
        }

        public bool Value
        {
            get => _val;
            set
            {
                lock (_syncObject)
                {
                    _val = value;
                    // Raised on every assignment, even when the value is unchanged, unlike Range,
                    // which skips equal values. Handlers run while _syncObject is held.
                    OnDataChanged(this, new EventArgs());
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Only the flag is compared, and GetHashCode uses the same flag, so the two stay
            // consistent.
            return obj is BoolValue c && c.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public object Clone()
        {
            return new BoolValue(Value);
        }

        public override string ToString() => Value.ToString();
    }

    [Serializable]
    public class Range : ICloneable
    {
        private readonly object _syncObject = new object();

        private int _from;
        private int _to;

        /// <summary>
        /// Both bounds go through the clamping setters starting from 0..0. Range(5, 3) becomes 5..5
        /// and then 3..3, ending as a single value. Handlers cannot be attached yet, so these
        /// changes reach no listener.
        /// </summary>
        public Range(int from, int to)
        {
            From = from;
            To = to;
        }

        public Range(int count)
        {
            // The chained assignment sets To first and then From; for example, -2 sets To to -2,
            // which drags From to -2.
            From = To = count;
        }

        public bool IsRange => _from != _to;

        public int From
        {
            get => _from;
            set
            {
                lock (_syncObject)
                {
                    if (value == _from) return;
                    _from = value;
                    // Keeps From ≤ To by dragging To upward: 2..4 with From = 6 becomes 6..6.
                    if (_from > _to) _to = _from;
                    OnDataChanged(this, new EventArgs());
                }
            }
        }

        public int To
        {
            get => _to;
            set
            {
                lock (_syncObject)
                {
                    if (value == _to) return;
                    _to = value;
                    // Lowering To below From drags From down with it: 2..4 with To = 1 becomes
                    // 1..1.
                    if (_to < _from) _from = _to;
                    OnDataChanged(this, new EventArgs());
                }
            }
        }

        public string HumanView => ToString();

        /// <summary>
        /// Random.Next excludes its upper bound, so the +1 makes To reachable: 2..4 yields 2, 3 or
        /// 4. The shared Utils.Rnd instance is used.
        /// </summary>
        public int RandomCount => Utils.Rnd.Next(From, To + 1);

        public event EventHandler DataChanged;

        private void OnDataChanged(object sender, EventArgs e)
        {
            DataChanged?.Invoke(sender, e);
        }

        #region methods

        public override string ToString()
        {
            return From != To ? $"{From} - {To}" : From.ToString();
        }

        public override bool Equals(object obj)
        {
            return obj is Range c && From == c.From && To == c.To;
        }

        /// <summary>
        /// Combines both bounds, so ranges that are equal under Equals produce equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1781160927;
            hashCode = hashCode * -1521134295 + From.GetHashCode();
            hashCode = hashCode * -1521134295 + To.GetHashCode();
            return hashCode;
        }

        public object Clone()
        {
            return new Range(From, To);
        }

        #endregion
    }

    [Serializable]
    public class Interval : ICloneable
    {
        private readonly object _syncObject = new object();
        private TimeSpan _timeFrom;
        private TimeSpan _timeTo;

        public Interval(TimeSpan timeFrom, TimeSpan timeTo)
        {
            TimeFrom = timeFrom;
            TimeTo = timeTo;
        }

        /// <summary>
        /// Builds the times at minute precision; seconds are always zero.
        /// </summary>
        public Interval(int hourFrom, int minuteFrom, int hourTo, int minuteTo) : this(
            new TimeSpan(hourFrom, minuteFrom, 0),
            new TimeSpan(hourTo, minuteTo, 0))
        {
        }

        public TimeSpan TimeFrom
        {
            get => _timeFrom;
            set
            {
                lock (_syncObject)
                {
                    if (value == _timeFrom) return;
                    _timeFrom = value;
                }
            }
        }

        public TimeSpan TimeTo
        {
            get => _timeTo;
            set
            {
                lock (_syncObject)
                {
                    if (value == _timeTo) return;
                    _timeTo = value;
                }
            }
        }

        /// <summary>
        /// An interval with equal ends counts as one minute long, so 09:00..09:00 contains times up
        /// to 09:01.
        /// </summary>
        public TimeSpan Length => TimeTo != TimeFrom ? TimeTo - TimeFrom : TimeSpan.FromMinutes(1);

        public bool IsSingle => TimeFrom == TimeTo;

        public string HumanView
        {
            get
            {
                // The full day from 00:00 to exactly one day is shown as a localized resource
                // string instead of two times.
                if (TimeFrom.Ticks == 0 && TimeTo == TimeSpan.FromDays(1))
                    return Properties.ZenbeNor_CommonStringResources.круглосуточно;
                return ToString();
            }
        }

        public bool Contains(TimeSpan time)
        {
            // Both ends are inclusive: 09:00-10:00 contains 10:00.
            return TimeFrom <= time && time <= TimeFrom + Length;
        }

        public object Clone()
        {
            return new Interval(TimeFrom, TimeTo);
        }

        public override string ToString()
        {
            // The TimeSpans become DateTimes on day one so they can be formatted as clock times.
            // Locale "EN" selects 12-hour format with AM/PM and anything else selects 24-hour
            // format. InvariantCulture fixes the AM/PM designators.
            var from = new DateTime(TimeFrom.Ticks);
            var to = new DateTime(TimeTo.Ticks);
            var locale = Global.Variables.Locale == "EN" ? "hh\\:mm tt" : "HH\\:mm";
            return TimeFrom != TimeTo
                ? from.ToString(locale, System.Globalization.CultureInfo.InvariantCulture) + " - " +
                  to.ToString(locale, System.Globalization.CultureInfo.InvariantCulture)
                : from.ToString(locale, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
