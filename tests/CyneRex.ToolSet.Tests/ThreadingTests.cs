using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace CyneRex.ToolSet.Tests
{
    public class ThreadingTests
    {
        [Fact]
        public void HybridThreadLockerLetsOneThreadInAtATime()
        {
            using (var locker = new HybridThreadLocker())
            {
                int inside = 0, most = 0;
                var threads = Enumerable.Range(0, 4).Select(_ => new Thread(() =>
                {
                    for (int i = 0; i < 50; i++)
                    {
                        locker.Enter();
                        try
                        {
                            most = Math.Max(most, Interlocked.Increment(ref inside));
                            Thread.Yield();
                            Interlocked.Decrement(ref inside);
                        }
                        finally
                        {
                            locker.Leave();
                        }
                    }
                })).ToList();
                threads.ForEach(t => t.Start());
                threads.ForEach(t => t.Join());

                Assert.Equal(1, most);
                Assert.Equal(0, locker.Count);
            }
        }

        [Fact]
        public async Task HybridThreadLockerRefusesPastTheQueueLimit()
        {
            using (var locker = new HybridThreadLocker())
            {
                Assert.True(locker.Enter(2));
                var waiter = Task.Run(() => locker.Enter(2));
                SpinWait.SpinUntil(() => locker.Count == 2, 5000);

                Assert.False(locker.Enter(2));
                Assert.Equal(2, locker.Count);

                locker.Leave();
                Assert.True(await waiter);
                locker.Leave();
                Assert.Equal(0, locker.Count);
                Assert.True(locker.Enter(0));
                locker.Leave();
            }
        }

        [Fact]
        public async Task WhenAllRunsTheContinuationAfterEveryTask()
        {
            var gate = new TaskCompletionSource<bool>();
            var failing = gate.Task.ContinueWith(_ => throw new InvalidOperationException());
            Task seen = null;

            var all = TaskExtension.WhenAll(new[] { gate.Task, failing }, t => seen = t);
            Assert.Null(seen);
            gate.SetResult(true);
            await all;

            Assert.True(seen.IsFaulted);
            bool called = false;
            await TaskExtension.WhenAll(new Task[0], t => called = true);
            Assert.False(called);
        }
    }
}
