using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Global.Queues
{
    /// <summary>
    /// Thread-safe queue that holds at most capacity items: the oldest are dropped to make room.
    /// </summary>
    public class LimitedConcurrentQueue<T>
    {
        private readonly ConcurrentQueue<T> _queue = new ConcurrentQueue<T>();
        private readonly int _capacity;

        public LimitedConcurrentQueue(int capacity)
        {
            _capacity = capacity;
        }

        public int Count => _queue.Count;

        public void Enqueue(T item)
        {
            _queue.Enqueue(item);
            while (_queue.Count > _capacity && _queue.TryDequeue(out _))
            {
            }
        }

        /// <summary>
        /// Takes up to count items, oldest first, into a new array; false when the queue is empty.
        /// </summary>
        public bool TryArrayDequeue(int count, ref T[] array)
        {
            var items = new List<T>(count);
            while (items.Count < count && _queue.TryDequeue(out var item))
            {
                items.Add(item);
            }
            if (items.Count == 0) return false;
            array = items.ToArray();
            return true;
        }
    }
}
