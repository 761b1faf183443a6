/*
 * Holds the shared task queue that StreamManager fills through AddCommonTask and each BaseStream
 * drains through GetCommonTask once its own queue is empty. Tasks and priorities sit in two
 * parallel lists, kept index-aligned by changing both together under the lock on the task list.
 */
using Global.SpecialClass;
using System;
using System.Collections.Generic;

namespace CyneRex.StreamManager
{
    internal class CommonTask
    {
        private readonly List<object> _tasks = new List<object>(20);
        private readonly List<int> _prioritys = new List<int>(20);

        public int CountOfTask
        {
            get
            {
                lock (_tasks)
                {
                    return _tasks.Count;
                }
            }
        }

        public bool IsTaskExist
        {
            get
            {
                lock (_tasks)
                {
                    return CountOfTask > 0;
                }
            }
        }

        public object GetTask()
        {
            lock (_tasks)
            {
                if (_tasks.Count > 0)
                {
                    object o = _tasks[0];
                    _prioritys.RemoveAt(0);
                    _tasks.RemoveAt(0);
                    return o;
                }
                else
                    return null;
            }
        }

        public void AddTask(object task, int priority)
        {
            lock (_tasks)
            {
                // A task goes before the first entry with equal priority, or at the end if none
                // exists; values are never sorted. Example: priorities [1, 2] plus 2 gives [1, new
                // 2, 2]; plus 5 appends.
                int index = _prioritys.IndexOf(priority);
                if (index < 0)
                    index = _prioritys.Count;
                _prioritys.Insert(index, priority);
                _tasks.Insert(index, task);
            }
        }

        public void Clear()
        {
            lock (_tasks)
            {
                _tasks.Clear();
                _prioritys.Clear();
            }
        }
    }
}
