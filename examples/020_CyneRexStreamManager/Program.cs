using System;
using System.Threading;
using CyneRex.StreamManager;
using Global;

// Usage: StreamManagerExample <number>...
// Starts a stream that sums the numbers it is given through the common queue, then stops it
// and prints its output.
internal static class Program
{
    private static void Main(string[] args)
    {
        GlobalSettings.Init(true);
        var manager = new StreamManager();
        var stream = new SumStream(manager);
        long id = manager.StartStream(stream, "sum", 0L, false, ApartmentState.MTA);
        foreach (var arg in args)
            manager.AddCommonTask(long.Parse(arg), 0);
        while (manager.IsStreamBusy(id))
            Thread.Sleep(100);
        Console.WriteLine("sum = {0}", manager.StopStream(id, true));
    }

    private class SumStream : BaseStream
    {
        public SumStream(StreamManager parent) : base(parent)
        {
        }

        protected override void Prepearing()
        {
            output = input;
        }

        protected override void Main()
        {
            var task = GetTask();
            if (task != null)
                output = (long)output + (long)task;
        }
    }
}
