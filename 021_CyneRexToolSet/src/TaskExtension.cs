using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyneRex.ToolSet
{
    public static class TaskExtension
    {
        /// <summary>
        /// Ожидает завершения всех задач в коллекции и выполняет указанный метод.
        /// </summary>
        /// <param name="tasks">Задачи</param>
        /// <param name="continuationAction">Метод который необходимо выполнить после отработки (не зависит от успешного завершения или отмены) всех задач.</param>
        /// <returns>Task.</returns>
        public static async Task WhenAll(IEnumerable<Task> tasks, Action<Task> continuationAction)
        {
            // An empty collection returns at once and the callback is not invoked.
            if (!tasks.Any())
                return;

            // ContinueWith runs the callback whatever the outcome, and awaiting its task does not
            // rethrow failures of the awaited tasks.
            await Task.WhenAll(tasks.ToArray()).ContinueWith(task => continuationAction?.Invoke(task));
        }
    }
}
