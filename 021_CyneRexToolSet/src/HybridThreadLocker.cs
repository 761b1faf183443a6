using System;
using System.Threading;

namespace CyneRex.ToolSet
{
    /// <summary>
    /// Реализация гибридной блокировки
    ///
    /// При использовании необходимо гарантировать освобождение блокировки:
    /// Enter() -> try { code important section } finally { Leave() }
    /// </summary>
    public sealed class HybridThreadLocker : IDisposable
    {
        /// <summary>
        /// Starts unsignalled: a waiter may only pass after a Leave sets it.
        /// </summary>
        AutoResetEvent _autoResetEvent = new AutoResetEvent(false);

        private int _counter = 0;
        /// <summary>
        /// Попатка войти в критическую область
        /// </summary>
        public void Enter()
        {
            // The first caller moves the counter from 0 to 1 and enters without waiting; every
            // later caller blocks until a Leave releases it.
            if (Interlocked.Increment(ref this._counter) == 1) return;
            this._autoResetEvent.WaitOne();
        }

        /// <summary>
        /// Попатка войти в критическую область с учетом максимального количества ожидающих задач
        /// </summary>
        /// <param name="maxQueueSize">Работает при значении > 0. Количество одновременных задач в очереди на выполнение</param>
        /// <returns></returns>
        public bool Enter(int maxQueueSize)
        {
            int value;
            do
            {
                value = this._counter;
                // With maxQueueSize 3, values 1 to 3 are admitted and a fourth concurrent caller is
                // refused; the holder counts as one of the three.
                if (maxQueueSize > 0 && value >= maxQueueSize)
                    return false;
            }
            while (Interlocked.CompareExchange(ref this._counter, value + 1, value) != value);
            value++;

            if (value == 1)
                return true;

            this._autoResetEvent.WaitOne();
            return true;
        }

        /// <summary>
        /// Выйти из критической области
        /// </summary>
        public void Leave()
        {
            // If the counter is still above zero someone is waiting, so exactly one waiter is
            // released by the auto-reset event.
            if (Interlocked.Decrement(ref this._counter) == 0) return;
            this._autoResetEvent.Set();
        }

        /// <summary>
        /// Количество потоков ожидающих входа
        /// </summary>
        public int Count
        {
            // Includes the thread currently inside, so an idle lock reads 0 and a held lock with
            // no waiters reads 1.
            get { return this._counter; }
        }

        public void Dispose() 
        {
            this._autoResetEvent.Dispose();               
        }
    }
}
