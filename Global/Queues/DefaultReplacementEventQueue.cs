using System;
using System.Threading;

namespace Global.Queues
{
    /// <summary>
    /// Keeps only the last queued action and runs it on its own background thread the timeout (ms)
    /// after it was queued, so a burst of requests runs once.
    /// </summary>
    public class DefaultReplacementEventQueue
    {
        private readonly AutoResetEvent _queued = new AutoResetEvent(false);
        private Action _pending;

        public DefaultReplacementEventQueue(string name, int timeout)
        {
            Timeout = timeout;
            new Thread(Work) { Name = name, IsBackground = true }.Start();
        }

        public int Timeout { get; set; }

        public void Enqueue(Action action)
        {
            Interlocked.Exchange(ref _pending, action);
            _queued.Set();
        }

        private void Work()
        {
            while (true)
            {
                _queued.WaitOne();
                Thread.Sleep(Timeout);
                var action = Interlocked.Exchange(ref _pending, null);
                if (action == null) continue;
                try
                {
                    action();
                }
                catch (Exception)
                {
                    // A failing action must not stop the ones queued after it.
                }
            }
        }
    }
}
