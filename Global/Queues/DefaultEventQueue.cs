using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
        private readonly Dictionary<Action, Action> _replaceable = new Dictionary<Action, Action>();

        public DefaultEventQueue(string name, int timeout)
        {
            _timeout = timeout;
            new Thread(Work) { Name = name, IsBackground = true }.Start();
        }

        public void Enqueue(Action action)
        {
            _queue.Add(action);
        }

        /// <summary>
        /// Queues the action and drops the same action still waiting from an earlier call.
        /// </summary>
        public void ReplaceEnqueue(Action action)
        {
            Action run = null;
            run = () =>
            {
                lock (_replaceable)
                {
                    if (!_replaceable.TryGetValue(action, out var last) || last != run) return;
                    _replaceable.Remove(action);
                }
                action();
            };
            lock (_replaceable)
            {
                _replaceable[action] = run;
            }
            _queue.Add(run);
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
