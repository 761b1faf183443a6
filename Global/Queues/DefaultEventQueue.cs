using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Global.Queues
{
    /// <summary>
    /// Runs the queued actions one after another, in order, on its own background thread, which
    /// waits up to the timeout (ms) for each new action.
    /// </summary>
    public class DefaultEventQueue
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly int _timeout;

        public DefaultEventQueue(string name, int timeout)
        {
            _timeout = timeout;
            new Thread(Work) { Name = name, IsBackground = true }.Start();
        }

        public void Enqueue(Action action)
        {
            _queue.Add(action);
        }

        private void Work()
        {
            while (true)
            {
                if (!_queue.TryTake(out var action, _timeout)) continue;
                try
                {
                    action();
                }
                catch (Exception)
                {
                    // A failing action must not stop the actions queued after it.
                }
            }
        }
    }
}
