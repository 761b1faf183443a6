/*
 * Describes how often a scheduled task runs and finds the next run date from that. The modes
 * include once, daily, weekly on chosen weekdays, monthly on chosen month days, and on a file.
 * Changing ExecutePeriod clears the day lists and file name that do not belong to the new mode.
 * The day lists change only through the Set, Add and Remove methods, which remove duplicates,
 * validate input and raise a collection event plus a queued PropertyChanged. Parse helpers turn
 * comma-separated text into values, DaysOfMonthHumanView compresses the sorted month days back
 * into text, and FindNextDate steps forward one day at a time to the first matching date.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace ZenbeNor.Common
{
    [Serializable]
    public class SchedulerExecutePeriod : INotifyPropertyChanged
    {
        private readonly object _syncObject = new object();

        private ExecutePeriod _executePeriod;

        private readonly List<DayOfWeek> _daysOfWeek;

        private readonly List<int> _daysOfMonth;

        private string _fileName;

        private bool _isNeedDeleteFile;

        /// <summary>
        /// The lists must exist before ChangeExecutePeriod runs, because the ExecutePeriod setter
        /// clears them. An undefined enum value makes the constructor throw.
        /// </summary>
        public SchedulerExecutePeriod(ExecutePeriod executePeriod)
        {
            _daysOfWeek = new List<DayOfWeek>();
            _daysOfMonth = new List<int>();
            ChangeExecutePeriod(executePeriod);
        }

        public ExecutePeriod ExecutePeriod
        {
            get => _executePeriod;
            private set
            {
                lock (_syncObject)
                {
                    // Reassigning the current period returns before any clearing or notification,
                    // so existing day lists and FileName are kept.
                    if (value == _executePeriod) return;
                    // FileName survives only in OnExecuteFile mode; every other mode clears it.
                    if (value != ExecutePeriod.OnExecuteFile) _fileName = string.Empty;
                    switch (value)
                    {
                        case ExecutePeriod.NotSpecified:
                        case ExecutePeriod.OneTimeOnly:
                        case ExecutePeriod.Daily:
                        case ExecutePeriod.OnExecuteFile:
                            // Clearing the lists here raises neither DaysOfWeekCollectionChanged
                            // nor DaysOfMonthCollectionChanged; listeners learn of it only through
                            // the ExecutePeriod notification.
                            _daysOfWeek.Clear();
                            _daysOfMonth.Clear();
                            break;
                        // Weekly keeps the weekday list and Monthly keeps the month days; each
                        // mode clears only the other list.
                        case ExecutePeriod.Weekly:
                            _daysOfMonth.Clear();
                            break;
                        case ExecutePeriod.Monthly:
                            _daysOfWeek.Clear();
                            break;
                    }

                    _executePeriod = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// AsReadOnly wraps the live list, so a view taken earlier reflects later Set, Add and
        /// Remove calls without being copied.
        /// </summary>
        public ReadOnlyCollection<DayOfWeek> DaysOfWeek => _daysOfWeek.AsReadOnly();

        public ReadOnlyCollection<int> DaysOfMonth => _daysOfMonth.AsReadOnly();

        #region EventHandlers

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler DaysOfWeekCollectionChanged;
        public event EventHandler DaysOfMonthCollectionChanged;

        private void OnDaysOfWeekCollectionChanged(object sender, EventArgs e)
        {
            DaysOfWeekCollectionChanged?.Invoke(sender, e);
            OnPropertyChanged(nameof(DaysOfWeek));
        }

        private void OnDaysOfMonthCollectionChanged(object sender, EventArgs e)
        {
            DaysOfMonthCollectionChanged?.Invoke(sender, e);
            OnPropertyChanged(nameof(DaysOfMonth));
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            NotifyPropertyChangedEventQueue.Instance.Enqueue(() =>
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        #endregion

        #region Properties

        public string FileName
        {
            get => _fileName;
            set
            {
                lock (_syncObject)
                {
                    if (value == _fileName) return;
                    _fileName = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsNeedDeleteFile
        {
            get => _isNeedDeleteFile;
            set
            {
                lock (_syncObject)
                {
                    if (value == IsNeedDeleteFile) return;
                    _isNeedDeleteFile = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        ///     Изменяет регулярность запуска задачи
        /// </summary>
        /// <param name="executePeriod">Тип данных <seealso cref="ExecutePeriod"/></param>
        public void ChangeExecutePeriod(ExecutePeriod executePeriod)
        {
            // Enum.IsDefined rejects integers cast to ExecutePeriod that match no declared member.
            if (!Enum.IsDefined(typeof(ExecutePeriod), executePeriod)) throw new InvalidEnumArgumentException();
            ExecutePeriod = executePeriod;
        }

        #endregion

        #region Days of week

        /// <summary>
        /// Задать список дней недели, в которые запускается задача
        /// </summary>
        /// <param name="daysOfWeek">Тип данных <seealso cref="IEnumerable{DayOfWeek}"/></param>
        public void SetDaysOfWeek(params DayOfWeek[] daysOfWeek)
        {
            // A null array leaves the list as it is. An empty array clears it and still raises
            // both change notifications.
            if (daysOfWeek == null) return;
            _daysOfWeek.Clear();
            // Distinct keeps first-seen order. Unlike the month days, weekdays are not sorted.
            _daysOfWeek.AddRange(daysOfWeek.Distinct());
            OnDaysOfWeekCollectionChanged(this, new EventArgs());
        }

        /// <summary>
        /// Задать список дней недели, в которые запускается задача
        /// </summary>
        /// <param name="daysOfWeek">Тип данных int[]; 0 - воскресенье, 1 - понедельник и т.д</param>
        public void SetDaysOfWeek(params int[] daysOfWeek)
        {
            // Integers outside 0..6 become the -1 sentinel and are filtered out, so {1, 7, 3} sets
            // Monday and Wednesday. A null array throws from Select before the null check in the
            // other overload is reached.
            SetDaysOfWeek(daysOfWeek.Select(d => d >= 0 && d <= 6 ? (DayOfWeek) d : (DayOfWeek) (-1))
                .Where(x => x != (DayOfWeek) (-1)).ToArray());
        }

        /// <summary>
        /// Добавить в список дней недели, в которые запускается задача
        /// </summary>
        public void AddDaysOfWeek(DayOfWeek daysOfWeek)
        {
            // A weekday that is already present is ignored without raising an event.
            if (_daysOfWeek.Contains(daysOfWeek)) return;
            _daysOfWeek.Add(daysOfWeek);
            OnDaysOfWeekCollectionChanged(this, new EventArgs());
        }

        /// <summary>
        /// Удалить из списка дней недели, в которые запускается задача
        /// </summary>
        public void RemoveDaysOfWeek(DayOfWeek dayOfWeek)
        {
            if (!_daysOfWeek.Contains(dayOfWeek)) return;
            _daysOfWeek.Remove(dayOfWeek);
            OnDaysOfWeekCollectionChanged(this, new EventArgs());
        }

        /// <summary>
        ///     DaysOfWeek parse from string
        /// </summary>
        /// <param name="input">"1,2,3,4,5"</param>
        /// <returns></returns>
        public IList<DayOfWeek> DaysOfWeekParseFromString(string input)
        {
            // Each comma-separated token goes through Enum.TryParse, which accepts names such as
            // "Monday" as well as numbers. Tokens that fail to parse are dropped. The result is
            // only returned; nothing is stored until the caller passes it to SetDaysOfWeek.
            return input.Split(',').Select(x => Enum.TryParse(x, out DayOfWeek day) ? day : (DayOfWeek)(-1))
                        .Where(x => x != (DayOfWeek)(-1)).ToList();
        }

        #endregion
        #region Days of month

        /// <summary>
        /// Задать список дней месяца, в которые запускается задача
        /// </summary>
        /// <param name="daysOfMonth">Тип данных int[]; 1 - 31</param>
        public void SetDaysOfMonth(params int[] daysOfMonth)
        {
            if (daysOfMonth == null) return;
            _daysOfMonth.Clear();
            // Duplicates are removed, values outside 1..31 are dropped, and the rest is sorted:
            // {15, 3, 3, 40} becomes {3, 15}. DaysOfMonthHumanView depends on this ascending
            // order.
            _daysOfMonth.AddRange(daysOfMonth.Distinct().Where(x => x > 0 && x <= 31));
            _daysOfMonth.Sort();
            OnDaysOfMonthCollectionChanged(this, new EventArgs());
        }

        /// <summary>
        /// Добавить в список дней месяца, в которые запускается задача
        /// </summary>
        public void AddDaysOfMonth(int daysOfMonth)
        {
            // Out-of-range days return silently. A day already present is not added again, but the
            // list is still re-sorted and the event still fires.
            if (daysOfMonth < 1 || daysOfMonth > 31) return;
            if (!_daysOfMonth.Contains(daysOfMonth)) _daysOfMonth.Add(daysOfMonth);
            _daysOfMonth.Sort();
            OnDaysOfMonthCollectionChanged(this, new EventArgs());
        }

        /// <summary>
        ///      DaysOfMonth parse from string
        /// </summary>
        /// <param name="input">"1,2,3,4,5,15-20"</param>
        /// <returns></returns>
        public IList<int> DaysOfMonthParseFromString(string input)
        {
            // "a-b" tokens expand inclusively: "1,15-17" gives 1, 15, 16, 17. A reversed range
            // such as "20-15" adds nothing, and tokens that fail to parse are skipped. Nothing
            // here removes duplicates or checks 1..31; SetDaysOfMonth does that.
            var temp = new List<int>();
            foreach (var items in input.Split(','))
                if (items.Contains("-"))
                {
                    var split = items.Split('-');
                    if (int.TryParse(split[0], out var from) &&
                        int.TryParse(split[1], out var to))
                        for (var i = from; i <= to; i++)
                            temp.Add(i);
                }
                else
                {
                    if (int.TryParse(items, out var cur))
                        temp.Add(cur);
                }

            return temp;
        }

        /// <summary>
        /// Walks the sorted list and writes a run of three or more as "a-b" and a run of two as
        /// "a,b". For {1, 2, 3, 5, 7, 8} the trace gives "1-3", then ",5", then ",7", then ",8", so
        /// the result is "1-3,5,7,8". An empty list gives "".
        /// </summary>
        public string DaysOfMonthHumanView
        {
            get
            {
                if (DaysOfMonth.Count == 0) return "";
                var first = DaysOfMonth[0];
                var str = new StringBuilder(first.ToString());
                for (var i = 0; i < DaysOfMonth.Count; i++)
                {
                    if (i < DaysOfMonth.Count - 1 &&
                        DaysOfMonth[i + 1] - DaysOfMonth[i] == 1) continue;
                    if (DaysOfMonth[i] - first > 1)
                        str.Append("-" + DaysOfMonth[i]);
                    else if (DaysOfMonth[i] - first == 1) str.Append("," + DaysOfMonth[i]);
                    if (i >= DaysOfMonth.Count - 1) continue;
                    first = DaysOfMonth[i + 1];
                    str.Append("," + first);
                }

                return str.ToString();
            }
        }

        #endregion

        #region Для определения ближайшего времени запуска

        public DateTime FindNextDate(DateTime dateTime)
        {
            var changed = false;
            switch (ExecutePeriod)
            {
                case ExecutePeriod.Weekly:
                    for (var i = 0; i < 7; i++)
                    {
                        // The current date is checked first, so a matching weekday returns the
                        // same day with its time kept. Seven steps cover every weekday. With an
                        // empty list the loop ends seven days later and the time drops to
                        // midnight.
                        if (DaysOfWeek.Contains(dateTime.DayOfWeek)) break;
                        dateTime = dateTime.AddDays(1);
                        changed = true;
                    }

                    break;
                case ExecutePeriod.Monthly:
                    // Up to 62 steps are taken, so a day missing from short months is still found.
                    // Day 31 alone, starting 1 February, reaches 31 March. With an empty list the
                    // result is 62 days later at midnight.
                    for (var i = 0; i < 31 + 31; i++)
                    {
                        if (DaysOfMonth.Contains(dateTime.Day)) break;
                        dateTime = dateTime.AddDays(1);
                        changed = true;
                    }

                    break;
                case ExecutePeriod.OneTimeOnly:
                case ExecutePeriod.Daily:
                case ExecutePeriod.OnExecuteFile:
                    break;
                // NotSpecified throws InvalidEnumArgumentException, so a real period must be set
                // before asking for a date.
                case ExecutePeriod.NotSpecified:
                default:
                    throw new InvalidEnumArgumentException();
            }

            // When the date moved, the time is reset to midnight: Weekly on Monday only, from
            // Saturday 14:30, gives Monday 00:00. Otherwise the time is kept to the second, with
            // milliseconds and DateTimeKind dropped.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day,
                changed ? 0 : dateTime.Hour, changed ? 0 : dateTime.Minute, changed ? 0 : dateTime.Second);
        }

        #endregion

        /// <summary>
        /// The period is copied first because its setter clears lists and FileName. The lists and
        /// the file name copied afterwards therefore survive. The Set methods raise their change
        /// events even when the contents match.
        /// </summary>
        public void Copy(SchedulerExecutePeriod source)
        {
            ChangeExecutePeriod(source.ExecutePeriod);
            SetDaysOfWeek(source.DaysOfWeek.ToArray());
            SetDaysOfMonth(source.DaysOfMonth.ToArray());
            FileName = source.FileName;
            IsNeedDeleteFile = source.IsNeedDeleteFile;
        }
    }
}
