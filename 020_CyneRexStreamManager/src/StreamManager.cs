using Global;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;

namespace CyneRex.StreamManager
{
    /// <summary>
    /// Представляет класс поддерживающий работу потоков и их контроль.
    /// </summary>
    public class StreamManager
    {
        private const int WaitPrepearingTimeout = 500;
        private const int WaitStopStreemTimeout = 500;
        private readonly Dictionary<long, BaseStream> _streams = new Dictionary<long, BaseStream>();
        private readonly List<Thread> _streamsResucled = new List<Thread>();
        /// <summary>
        /// Seeds are drawn from this generator for each new stream. Starts from different threads
        /// call Next without a lock.
        /// </summary>
        private readonly Random _rnd = new Random(Environment.TickCount);
        private volatile bool _isBusy;
        private readonly CommonTask _commonTasks = new CommonTask();

        private readonly ThreadPriority _priority = ThreadPriority.BelowNormal;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public StreamManager()
        {
            // Only 0 and 1 are mapped. Any other value leaves the field at BelowNormal.
            switch (GlobalSettings.Settings.ReadSetting<int>("ZennoPoster", "Threads", "ThreadPriority", 0))
            {
                case 0:
                    _priority = ThreadPriority.BelowNormal;
                    break;

                case 1:
                    _priority = ThreadPriority.Normal;
                    break;
            }
        }

        /// <summary>
        /// Количество потоков.
        /// </summary>
        public int CountOfStreams
        {
            get
            {
                lock (_streams)
                {
                    return _streams.Count;
                }
            }
        }

        /// <summary>
        /// Количество задач в общей очереди.
        /// </summary>
        public int CountOfTasksInCommonQueue
        {
            get
            {
                return _commonTasks.CountOfTask;
            }
        }

        /// <summary>
        /// Определяет заняты ли все записанные потоки.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
        }

        /// <summary>
        /// Список ID всех созданных потоков.
        /// </summary>
        public long[] IDS
        {
            get
            {
                List<long> result = new List<long>();
                lock (_streams)
                {
                    // The IDs are copied under the lock, so the returned array is a snapshot that
                    // does not change when streams are added or removed.
                    result.AddRange(_streams.Values.Select((BaseStream si) => si.ID));
                }
                return result.ToArray();
            }
        }

        /// <summary>
        /// Проверяет на соответствие поставленному предикату хоть одини поток в списке.
        /// </summary>
        /// <param name="predicate">Предикат.</param>
        /// <returns></returns>
        public bool ContainsStream(Func<KeyValuePair<long, BaseStream>, bool> predicate)
        {
            lock (_streams)
            {
                KeyValuePair<long, BaseStream> t = _streams.FirstOrDefault(predicate);
                // FirstOrDefault on a dictionary returns a default pair with a null Value when
                // nothing matches, so a null Value means no match.
                return t.Value != null;
            }
        }

        /// <summary>
        /// Выполняется с помощью блокировки.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public KeyValuePair<long, BaseStream> FindSingleStream(Func<KeyValuePair<long, BaseStream>, bool> predicate)
        {
            lock (_streams)
            {
                // First throws InvalidOperationException when nothing matches. The predicate runs
                // while the lock is held.
                return _streams.First(predicate);
            }
        }

        /// <summary>
        /// Выполняется с помощью блокировки.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public bool AnyStream(Func<KeyValuePair<long, BaseStream>, bool> predicate)
        {
            lock (_streams)
            {
                return _streams.Any(predicate);
            }
        }

        /// <summary>
        /// Запустить поток.
        /// </summary>
        /// <param name="si">Поток, который требуется запустить.</param>
        /// <param name="name">Имя потока (устаревший аргумент).</param>
        /// <param name="inputParametr">Входные данные.</param>
        /// <param name="async">Асинхронный запуск?</param>
        /// <param name="maxStackSize">Размер стека выделяемого под поток. 1 Мб = 1048576 байт.</param>
        /// <returns>ID потока.</returns>
        public long StartStream(BaseStream si, string name, object inputParametr, bool async, ApartmentState apartmentState, int maxStackSize)
        {
            if (!async)
            {
                // A synchronous start waits until no other synchronous start is running. The check
                // and the set of _isBusy are not atomic, so two callers can pass together.
                while (_isBusy)
                {
                    Thread.Sleep(500);
                }
                _isBusy = true;
            }
            try
            {
                si.SetRandomSeed(_rnd.Next());
                si.Input = inputParametr;
                lock (_streams)
                {
                    // Add throws on a duplicate ID. It runs before the thread is created, so a failure
                    // leaves no thread behind.
                    _streams.Add(si.ID, si);
                }
                // A maxStackSize of 0 uses the default stack size.
                Thread thread = new Thread(si.Start, maxStackSize);
                thread.Name = name;
                thread.SetApartmentState(apartmentState);
                thread.Priority = _priority;

                CultureInfo culture;
                try
                {
                    // A missing or unknown culture name makes GetCultureInfo throw, and the catch
                    // falls back to the invariant culture.
                    string ci = GlobalSettings.Settings.ReadSetting<string>("ZennoPoster", "Main", "CsharpExecCultureInfo", null);
                    if (ci == "InvariantCulture")
                        culture = CultureInfo.InvariantCulture;
                    else
                        culture = CultureInfo.GetCultureInfo(ci);
                }
                catch
                {
                    culture = CultureInfo.InvariantCulture;
                }
                // The culture must be set before Start so the worker's Prepearing already runs under
                // it.
                thread.CurrentCulture = culture;

                thread.Start();
                if (!async)
                {
                    while (true)
                    {
                        // The wait has no timeout. If Prepearing never finishes, this loop never ends
                        // and _isBusy stays true, which blocks every later synchronous start.
                        if (si.PrepearingComplete)
                            break;
                        Thread.Sleep(500);
                    }
                    _isBusy = false;
                }
            }
            finally
            {
                if (!async)
                    _isBusy = false;
            }
            return si.ID;
        }

        /// <summary>
        /// Запустить поток.
        /// </summary>
        /// <param name="si">Поток, который требуется запустить.</param>
        /// <param name="name">Имя потока (устаревший аргумент).</param>
        /// <param name="inputParametr">Входные данные.</param>
        /// <param name="async">Асинхронный запуск?</param>
        /// <returns>ID потока.</returns>
        public long StartStream(BaseStream si, string name, object inputParametr, bool async, ApartmentState apartmentState)
        {
            return StartStream(si, name, inputParametr, async, apartmentState, 0);
        }

        /// <summary>
        /// Получить частичный результат работы потока.
        /// </summary>
        /// <param name="id">ID потока.</param>
        /// <returns></returns>
        public object GetPartialResultOfStream(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            return si?.PartialResult;
        }

        /// <summary>
        /// Определяет, работает ли сейчас поток.
        /// </summary>
        /// <param name="id">ID потока.</param>
        /// <returns></returns>
        public bool IsStreamBusy(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            return si != null ? si.IsBusy : false;
        }

        /// <summary>
        /// Определяет, были ли ошибки до этому обнаружены. Сбрасывается.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsErrorDetectedInStream(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            return si != null ? si.ErrorDetected : false;
        }

        /// <summary>
        /// Остановить поток и получить результат его работы.
        /// </summary>
        /// <param name="id">ID потока.</param>
        /// <param name="waitResult">Нужно ли дождаться результата.</param>
        /// <returns></returns>
        public object StopStream(long id, bool waitResult)
        {
            BaseStream si;
            lock (_streams)
            {
                // The indexer throws KeyNotFoundException for an unknown ID, so the null checks
                // below never see a missing stream.
                si = _streams[id];
            }
            if (si != null)
            {
                si.IsStop = true;
                lock (_streams)
                {
                    // The stream is removed from the map right away. After this its ID is unknown
                    // to all other methods, even while the thread is still finishing.
                    _streams.Remove(id);
                }
            }
            if (waitResult)
            {
                // This wait can take as long as the worker's current Main call plus Afterwork,
                // checked every 500 ms.
                while (true)
                {
                    if (si != null && si.StopComplete)
                        break;
                    Thread.Sleep(500);
                }
            }
            if (si != null)
                return si.Output;
            else
                throw new NullReferenceException("Thread is null");
        }

        /// <summary>
        /// Остановить все потоки.
        /// </summary>
        public void StopAllStreams()
        {
            lock (_streams)
            {
                foreach (BaseStream si in _streams.Values)
                {
                    si.IsStop = true;
                }
                // The threads keep running until they see the stop flag, but the manager no longer
                // tracks them.
                _streams.Clear();
            }
        }

        /// <summary>
        /// Приостановить поток.
        /// </summary>
        /// <param name="id">ID потока.</param>
        public void PauseStream(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            if (si != null)
                si.IsPause = true;
        }

        /// <summary>
        /// Приостановить все потоки.
        /// </summary>
        public void PauseAllStreams()
        {
            lock (_streams)
            {
                foreach (BaseStream si in _streams.Values)
                {
                    si.IsPause = true;
                }
            }
        }

        /// <summary>
        /// Возвращает состояние потока: поставлен на паузу или запущен.
        /// </summary>
        /// <param name="id">ID потока.</param>
        /// <returns></returns>
        public bool IsStreamPause(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            return si != null ? si.IsPause : false;
        }

        /// <summary>
        /// Аварийно остановить поток, игнорируя корректное окончание работы.
        /// </summary>
        /// <param name="id">ID потока.</param>
        public void AbortStream(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            if (si == null)
                return;
            si.Abort();
            lock (_streams)
            {
                _streams.Remove(id);
            }            
        }

        /// <summary>
        /// Аварийно остановить все потоки, игнорируя корректное окончание работы.
        /// </summary>
        public void AbortAllStreams()
        {
            lock (_streams)
            {
                // ToList takes a copy so entries can be removed inside the loop without breaking
                // the enumeration.
                foreach (BaseStream si in _streams.Values.ToList())
                {
                    si.Abort();
                    _streams.Remove(si.ID);
                }
            }
        }

        /// <summary>
        /// Добавить задачу для определенного потока в очередь.
        /// </summary>
        /// <param name="task">Задача.</param>
        /// <param name="id">ID потока.</param>
        public void AddTaskForStream(object task, long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            if (si != null)
                si.AddTask(task);
        }
        
        /// <summary>
        /// Добавить задачу для любого потока, который свободен, либо освободится первым.
        /// </summary>
        /// <param name="task">Задача.</param>
        /// <param name="priority">Приоритет задачи.</param>
        public void AddCommonTask(object task, int priority)
        {
            _commonTasks.AddTask(task, priority);
        }

        /// <summary>
        /// Очистить все очереди задач всех записанных потоков.
        /// </summary>
        public void ClearTasks()
        {
            _commonTasks.Clear();
            List<BaseStream> tempStreams = new List<BaseStream>();
            lock (_streams)
            {
                // Streams are copied under the manager lock, and each queue is then cleared under
                // its own lock. This way the two locks are never held at once.
                tempStreams.AddRange(_streams.Select(pair => pair.Value));
            }
            foreach (BaseStream si in tempStreams)
                si.Clear();
        }

        /// <summary>
        /// Вернуть задачу из очереди.
        /// </summary>
        /// <returns></returns>
        public object GetCommonTask()
        {
            return _commonTasks.GetTask();
        }

        /// <summary>
        /// Возвращает количество задач в очереди определенного потока.
        /// </summary>
        /// <param name="id">ID потока.</param>
        /// <returns></returns>
        public int GetCountOfTasksOfStream(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            if (si != null)
                return si.CountOfTasksInOwnQueue;
            else
                return -1;
        }

        /// <summary>
        /// Вернуть список сообщений от определенного потока.
        /// </summary>
        /// <param name="id">ID потока.</param>
        /// <returns></returns>
        public Queue<List<string>> GetMessagesListOfStream(long id)
        {
            BaseStream si;
            lock (_streams)
            {
                _streams.TryGetValue(id, out si);
            }
            if (si == null)
                return new Queue<List<string>>();
            return si.MessagesList;
        }
    }
}
