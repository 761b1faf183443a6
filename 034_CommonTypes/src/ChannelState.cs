using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;


namespace CommonTypes
{
    public class SimpleProcessConnections
    {
        /// <summary>Id процесса</summary>
        [System.ComponentModel.Browsable(true)]
        public int ProcessId { get; set; }

        /// <summary>Количество соединений</summary>
        [System.ComponentModel.Browsable(true)]
        public int CountConnections { get; set; }
    }

    /// <summary>
    /// Name and ProcessNames describe which running processes count toward this entry.
    /// </summary>
    public class ProcessConnections : SimpleProcessConnections
    {
        /// <summary> Имя процесса </summary>
        [System.ComponentModel.Browsable(true)]
        public string Name { get; set; }

        /// <summary> Названия возможных процессов (список) </summary>
        [System.ComponentModel.Browsable(true)]
        public List<string> ProcessNames { get; set; }

        /// <summary>Количество соединений</summary>
        [System.ComponentModel.Browsable(true)]
        public int CountConnections { get; set; }

        public ProcessConnections()
        {
            ProcessNames = new List<string>();
        }
    }

    /// <summary> Статистика за интервал времени по перегрузке соединений </summary>
    public class OverflowStats
    {
        /// <summary> Время перегруза </summary>
        public List<DateTime> OverflowTime { get; set; }

        /// <summary> Время нормальной работы </summary>
        public List<DateTime> NormalTime { get; set; }

        /// <summary> Перегружен ли канал </summary>
        public bool IsOverflow
        {
            // Keeps only the events from the last 10 seconds. Anything older is removed from the
            // lists as a side effect of reading this property.
            get
            {
                TimeSpan span = new TimeSpan(0, 0, 10);

                int oCount = 0;
                // The loop runs backwards so that RemoveAt does not shift indices that have not
                // been visited yet.
                for (int i = OverflowTime.Count - 1; i >= 0; i--)
                {
                    DateTime time = OverflowTime[i];
                    if (DateTime.Now.Ticks - time.Ticks <= span.Ticks)
                        oCount++;
                    else
                        OverflowTime.RemoveAt(i);
                }

                int nCount = 0;
                for (int i = NormalTime.Count - 1; i >= 0; i--)
                {
                    DateTime time = NormalTime[i];
                    if (System.DateTime.Now.Ticks - time.Ticks <= span.Ticks)
                        nCount++;
                    else
                        NormalTime.RemoveAt(i);
                }

                // A tie, including both lists being empty, counts as not overloaded.
                return oCount > nCount;
            }
        }

        public OverflowStats()
        {
            OverflowTime = new List<DateTime>();
            NormalTime = new List<DateTime>();
        }
    }

    /// <summary>
    /// Объект, хранящий состояние канала
    /// </summary>
    public class ChannelState
    {
        /// <summary> Макс. кол-во соединений </summary>
        public int AllChannels { get; set; }

        /// <summary> Кол-во свободных соединений </summary>
        public int FreeChannels { get; set; }

        /// <summary> Список соединений </summary>
        public List<ProcessConnections> Values { get; set; }

        /// <summary> Адрес по которому получена информация с канала </summary>
        public string Address { get; set; }

        /// <summary> Состояние работы агента </summary>
        public ChannelWorkingState WorkingState { get; set; }

        private List<int> _offset = new List<int>();

        /// <summary>Индексы влияющих соединений</summary>
        public List<int> Offset { get { return _offset; } }

        /// <summary>Список Id процессов</summary>
        public List<int> Hash
        {
            // Every read clears and rebuilds Offset and queries the running processes again.
            get
            {
                _offset.Clear();

                //Состояние запущенных процессов
                List<int> proc_id_list = new List<int>();
                foreach (var item in Values)
                {
                    foreach (var p_name in item.ProcessNames)
                    {
                        //Если процесс запущен, то добавляем его id в список id
                        var procs = Process.GetProcessesByName(p_name);
                        proc_id_list.AddRange(procs.Select(p => p.Id));
                    }
                    // Stores, for each Values entry, the last index in the result that belongs to
                    // it. It is -1 if nothing has been found yet.
                    _offset.Add(proc_id_list.Count - 1);
                }

                return proc_id_list;
            }
        }

        /// <summary> Статистика перегруза </summary>
        public OverflowStats Overflow { get; set; }

        public ChannelState()
        {
            Values = new List<ProcessConnections>();
            Overflow = new OverflowStats();
        }
    }
}
