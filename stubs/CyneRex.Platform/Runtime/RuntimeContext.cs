// Stand-in for the main program's CyneRex.Platform.Runtime.RuntimeContext: the services and lifetime token that the program sets up at start.
// Here the context is its only service: it runs background work on the thread pool, and its token is cancelled when the process exits.
using System;
using System.Threading;
using System.Threading.Tasks;
using CyneRex.Platform.Async;

namespace CyneRex.Platform.Runtime
{
    public sealed class RuntimeContext : IBackgroundTaskManager
    {
        private readonly CancellationTokenSource _lifetime = new CancellationTokenSource();

        private RuntimeContext()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => _lifetime.Cancel();
        }

        public static RuntimeContext Current { get; } = new RuntimeContext();

        public CancellationToken CancellationToken => _lifetime.Token;

        public static T GetRequiredService<T>()
        {
            if (Current is T service)
                return service;
            throw new InvalidOperationException("No service of type " + typeof(T) + " is registered.");
        }

        public void Add(Func<ValueTask> task)
        {
            Task.Run(() => task().AsTask());
        }
    }
}
