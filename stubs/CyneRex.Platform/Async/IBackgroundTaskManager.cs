// Stand-in for the main program's CyneRex.Platform.Async.IBackgroundTaskManager: runs background work for the program's lifetime.
using System;
using System.Threading.Tasks;

namespace CyneRex.Platform.Async
{
    public interface IBackgroundTaskManager
    {
        void Add(Func<ValueTask> task);
    }
}
