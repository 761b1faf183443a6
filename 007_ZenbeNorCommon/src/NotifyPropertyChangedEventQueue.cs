/*
 * Runs property-change callbacks at once when they are raised on the UI thread and hands them to
 * one lazily created DefaultEventQueue otherwise.
 */
using System;
using System.Threading;
using Global.Queues;

namespace ZenbeNor.Common
{
    public class NotifyPropertyChangedEventQueue
    {
        private static readonly Lazy<NotifyPropertyChangedEventQueue> _instance = new Lazy<NotifyPropertyChangedEventQueue>(() => new NotifyPropertyChangedEventQueue());
        private readonly DefaultEventQueue _eventQueue;

        protected NotifyPropertyChangedEventQueue()
        {
            _eventQueue = new DefaultEventQueue(typeof(NotifyPropertyChangedEventQueue).FullName, 30);
        }

        public static NotifyPropertyChangedEventQueue Instance => _instance.Value;

        public void Enqueue(Action value)
        {
            // The managed thread id is compared with Global.UIVariables.UiThreadId, so UI-thread
            // callers get synchronous delivery and the queue only receives work raised on other
            // threads.
            if (Thread.CurrentThread.ManagedThreadId == Global.UIVariables.UiThreadId)
                value();
            else
                _eventQueue.Enqueue(value);
        }
    }
}
