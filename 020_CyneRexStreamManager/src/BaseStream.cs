using Global.SpecialClass;
using System;
using System.Collections.Generic;
using System.Threading;

namespace CyneRex.StreamManager
{
    /// <summary>
    /// Представляет класс, который предоставляет API для использования из под потока StreamManager'a.
    /// </summary>
    public class BaseStream
    {
        /// <summary>
        /// Первоначальное значение уникальности ID.
        /// </summary>
        protected static long _baseIdCounter;

        /// <summary>
        /// Собственный генератор случайных чисел. (Рекомендуется для использования).
        /// </summary>
        protected Random _rnd;

        /// <summary>
        /// Ссылка на базовый поток.
        /// </summary>
        protected Thread myThread;

        /// <summary>
        /// Входящие данные в поток.
        /// </summary>
        protected object input;

        /// <summary>
        /// Результат работы потока.
        /// </summary>
        protected object output;

        /// <summary>
        /// Часткоый результат работы потока. (Недоступен для чтения из внешнего кода.)
        /// </summary>
        protected object partialResult;

        /// <summary>
        /// Флаг остановки потока.
        /// </summary>
        protected volatile bool isStop;

        /// <summary>
        /// Флаг приостановки работы потока.
        /// </summary>
        protected volatile bool isPause;

        /// <summary>
        /// Флаг работы потока.
        /// </summary>
        protected volatile bool isBusy;

        /// <summary>
        /// Фалг наличия ошибок в рабте потока. Сбрасывается при чтении.
        /// </summary>
        protected volatile bool errorDetected;

        /// <summary>
        /// Флаг, сигнализирующий о том, что метод <see cref="Prepearing"/> вполнен.
        /// </summary>
        protected volatile bool prepearingComplete;

        /// <summary>
        /// Флаг, сигнализирующий о том, что метод <see cref="Afterwork"/> вполнен.
        /// </summary>
        protected volatile bool stopComplete;

        /// <summary>
        /// Родительский StreemManager.
        /// </summary>
        protected StreamManager parentStreemManager;

        /// <summary>
        /// Уникальный идентификатор потока.
        /// </summary>
        protected MyLong id = new MyLong();

        /// <summary>
        /// Очереь задач.
        /// </summary>
        protected Queue<object> taskQueue = new Queue<object>(10);

        /// <summary>
        /// Таймаут проверки сигнала на пребывания потока в приостановленном состоянии.
        /// </summary>
        protected MyInt PauseTimeout = new MyInt(500);

        /// <summary>
        /// Врмя холостой минуты (Когда поток проснулся по сигналу, но работы не загружено и не вымнулся таймаут на проснекание. )
        /// </summary>
        protected MyInt NoWorkTimeout = new MyInt(400);

        /// <summary>
        /// Базовый конструктор.
        /// </summary>
        /// <param name="parent">Ссылка на StreemManager для работы.</param>
        public BaseStream(StreamManager parent)
        {
            // Each instance gets its own generator; StartStream later reseeds it from the
            // manager's generator, so streams started together do not share a time-based seed.
            _rnd = new Random();
            parentStreemManager = parent;
            // Interlocked makes IDs unique across threads and across all managers, because the
            // counter is static. The first stream gets 1, and IDs are never reused while the
            // process lives.
            id.value = Interlocked.Increment(ref _baseIdCounter);
        }

        /// <summary>
        /// Сбрасывается при чтении.
        /// </summary>
        public bool ErrorDetected
        {
            get
            {
                // Reading clears the flag, so two callers polling the same stream will not both
                // see one error. Only the first read after the error returns true.
                bool t = errorDetected;
                errorDetected = false;
                return t;
            }
        }

        /// <summary>
        /// Список сообщений, желательно использовать такой список вместо списка в пользовательком коде.
        /// </summary>
        public Queue<List<string>> MessagesList
        {
            get
            {
                return GetMessagesList();
            }
        }

        
        /// <summary>
        /// Базовый поток.
        /// </summary>
        public Thread MyThread
        {
            get
            {
                return myThread;
            }
        }

        /// <summary>
        /// Мутатор и аксессор флага остановки потока.
        /// </summary>
        public bool IsStop
        {
            get
            {
                return isStop;
            }
            set
            {
                isStop = value;
            }
        }

        /// <summary>
        /// Мутатор и аксессор флага приостановки потока.
        /// </summary>
        public bool IsPause
        {
            get
            {
                return isPause;
            }
            set
            {
                isPause = value;
            }
        }

        /// <summary>
        /// Флаг работы потока. (Работает ли поток?)
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // A stream counts as busy while its own queue or the shared queue holds work, even
                // between Main calls. This keeps NoWorkPause from sleeping while tasks are
                // waiting.
                return isBusy || CountOfTasksInOwnQueue != 0 || parentStreemManager.CountOfTasksInCommonQueue > 0;
            }
        }

        /// <summary>
        /// Завершено ли выполнение подготовительного кода <see cref="Prepearing"/>.
        /// </summary>
        public bool PrepearingComplete
        {
            get
            {
                return prepearingComplete;
            }
        }

        /// <summary>
        /// Завершено ли выполнение кода после остановки потока (Вызывается в методе <see cref="Afterwork"/>).
        /// </summary>
        public bool StopComplete
        {
            get
            {
                return stopComplete;
            }
        }

        /// <summary>
        /// Уникальный идентификатор потока.
        /// </summary>
        public long ID
        {
            get
            {
                return id.GetValue();
            }
        }

        /// <summary>
        /// Возвращает количество задач в собствнной очереди потока.
        /// </summary>
        public int CountOfTasksInOwnQueue
        {
            get
            {
                lock (taskQueue)
                {
                    return taskQueue.Count;
                }
            }
        }

        /// <summary>
        /// Мутатор для входящих данных.
        /// </summary>
        public object Input
        {
            set
            {
                input = value;
            }
        }

        /// <summary>
        /// Аксессор результата работы потока.
        /// </summary>
        public object Output
        {
            get
            {
                return output;
            }
        }

        /// <summary>
        /// Аксессор часткового результата работы потока.
        /// </summary>
        public object PartialResult
        {
            get
            {
                return partialResult;
            }
        }

        /// <summary>
        /// Запустить поток.
        /// </summary>
        public void Start()
        {
            // Start runs as the body of the new thread, so CurrentThread here is the worker
            // thread, not the caller of StartStream.
            myThread = Thread.CurrentThread;
            Prepearing();
            // A synchronous StartStream polls this flag, so it must be set only after Prepearing
            // returns. If Prepearing throws, the flag is never set and the caller keeps waiting.
            prepearingComplete = true;
            // The stop flag is checked only between iterations. A long Main call delays the stop
            // until it returns, and Afterwork runs only after the loop exits normally.
            while (!IsStop)
            {
                PauseNeed();
                isBusy = true;
                Main();
                isBusy = false;
                // This second pause check makes a pause requested during Main take effect before
                // the idle wait starts.
                PauseNeed();
                NoWorkPause();
            }
            Afterwork();
            stopComplete = true;
        }

        /// <summary>
        /// Добавить задачу в очередь.
        /// </summary>
        /// <param name="task">Задача</param>
        public void AddTask(object task)
        {
            lock (taskQueue)
            {
                taskQueue.Enqueue(task);
            }
        }

        /// <summary>
        /// Очистить очередь задач.
        /// </summary>
        public void Clear()
        {
            lock (taskQueue)
            {
                taskQueue.Clear();
            }
        }

        /// <summary>
        /// Вернуть новую задачу для обработки, либо null если такой нет.
        /// </summary>
        /// <returns></returns>
        public object GetTask()
        {
            object ob = GetTaskInOwnQueue();
            if (ob != null)
                return ob;
            // Lookup order is the own queue first, then the shared manager queue, then the
            // subclass hook. A stream drains its directed tasks before it takes shared ones.
            ob = parentStreemManager.GetCommonTask();
            if (ob != null)
                return ob;
            ob = GetTaskByUserDefine();
            return ob;
        }

        /// <summary>
        /// Прервать работу потока.
        /// </summary>
        public void Abort()
        {
            BeforeAbort();
            // Abort only raises flags and does not interrupt the thread. The worker leaves at its
            // next stop check, so Main must return for the abort to take effect.
            IsStop = true;
            // Setting this flag releases a synchronous StartStream that is waiting on Prepearing.
            prepearingComplete = true;
        }

        /// <summary>
        /// Установить значение для генератора сулчайных чисел.
        /// </summary>
        /// <param name="seed">Значение для генератора.</param>
        public void SetRandomSeed(int seed)
        {
            _rnd = new Random(seed);
        }

        /// <summary>
        /// Исполняемый код потока.
        /// </summary>
        protected virtual void Main()
        {
        }

        /// <summary>
        /// Код запускаемый перед циклом проверки <see cref="isStop"/>. (Подготовка потока к работе)
        /// </summary>
        protected virtual void Prepearing()
        {
        }

        /// <summary>
        /// Код запускаемый после установки <see cref="isStop"/>. (Прерывание работы)
        /// </summary>
        protected virtual void Afterwork()
        {
        }

        /// <summary>
        /// Код запускаемый перед прирванием потока методом <see cref="Abort()"/>.
        /// </summary>
        protected virtual void BeforeAbort()
        {
        }

        /// <summary>
        /// Вернуть новую задачу для обработки, либо null если такой нет.
        /// </summary>
        /// <returns></returns>
        protected virtual object GetTaskByUserDefine()
        {
            return null;
        }

        /// <summary>
        /// Переопределяемый метод, возвращающий список сообщений.
        /// </summary>
        /// <returns></returns>
        protected virtual Queue<List<string>> GetMessagesList()
        {
            return new Queue<List<string>>();
        }

        /// <summary>
        /// Приостановить поток. В данном методе поток входит в цикл ожидания.
        /// </summary>
        protected void PauseNeed()
        {
            // Stop takes priority over pause, so a paused stream still exits once it is stopped.
            // The check runs every PauseTimeout milliseconds (500 by default).
            while (isPause && !isStop)
            {
                Thread.Sleep(PauseTimeout.GetValue());
            }
        }

        /// <summary>
        /// Проверяет наличие новых задач. Пользовательская задача приостанавливает поток, стандартная - запускает основной цикл для работы над ней.
        /// </summary>
        protected void NoWorkPause()
        {
            object ob = null;
            // The loop polls every NoWorkTimeout milliseconds (400 by default) until there is
            // queued work, a stop, or a task from the subclass hook.
            while (!IsBusy && !isStop && ob == null)
            {
                Thread.Sleep(NoWorkTimeout.GetValue());
                PauseNeed();
                ob = GetTaskByUserDefine();
            }
            if (ob != null)
                AddTask(ob);
        }

        /// <summary>
        /// Получить задачу из собственной очереди потока <see cref="taskQueue"/>
        /// </summary>
        /// <returns></returns>
        protected object GetTaskInOwnQueue()
        {
            object task = null;
            lock (taskQueue)
                task = taskQueue.Count > 0 ? taskQueue.Dequeue() : null;
            return task;
        }
    }
}
