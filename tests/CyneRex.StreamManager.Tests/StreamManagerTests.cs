using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Global;
using Global.SettingsManager;
using Xunit;

namespace CyneRex.StreamManager.Tests
{
    public class StreamManagerTests : IDisposable
    {
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "streams-" + Guid.NewGuid().ToString("N"));

        public StreamManagerTests()
        {
            SettingsLocationManager.Instance.Init(_settings);
            GlobalSettings.Init(true);
        }

        public void Dispose()
        {
            if (Directory.Exists(_settings))
                Directory.Delete(_settings, true);
        }

        [Fact]
        public void StreamTakesItsOwnAndCommonTasksAndStopReturnsOutput()
        {
            var manager = new StreamManager();
            var stream = new CollectingStream(manager);
            long id = manager.StartStream(stream, "worker", "input", false, ApartmentState.MTA);

            Assert.True(stream.PrepearingComplete);
            Assert.Equal(new[] { id }, manager.IDS);
            manager.AddTaskForStream("own", id);
            manager.AddCommonTask("common", 1);
            Assert.True(SpinWait.SpinUntil(() => stream.Done.Count == 2, 10000));

            var output = (List<string>)manager.StopStream(id, true);
            Assert.Equal(new[] { "input", "own", "common" }, output);
            Assert.Equal(0, manager.CountOfStreams);
            Assert.True(stream.MyThread.Join(5000));
        }

        [Fact]
        public void PausedStreamTakesNoTasksAndAbortEndsIt()
        {
            var manager = new StreamManager();
            var stream = new CollectingStream(manager);
            long id = manager.StartStream(stream, "worker", "input", false, ApartmentState.MTA);

            manager.PauseStream(id);
            Assert.True(manager.IsStreamPause(id));
            manager.AddTaskForStream("later", id);
            Thread.Sleep(1200);
            Assert.Empty(stream.Done);
            Assert.Equal(1, manager.GetCountOfTasksOfStream(id));

            stream.IsPause = false;
            Assert.True(SpinWait.SpinUntil(() => stream.Done.Count == 1, 10000));

            manager.AbortStream(id);
            Assert.True(stream.Aborted);
            Assert.False(manager.ContainsStream(p => p.Key == id));
            Assert.True(SpinWait.SpinUntil(() => stream.StopComplete, 10000));
        }

        [Fact]
        public void CommonQueueGivesTasksInPriorityOrder()
        {
            var manager = new StreamManager();
            manager.AddCommonTask("a", 5);
            manager.AddCommonTask("b", 3);
            manager.AddCommonTask("c", 3);
            manager.AddCommonTask("d", 7);

            Assert.Equal("a", manager.GetCommonTask());
            Assert.Equal("c", manager.GetCommonTask());
            Assert.Equal("b", manager.GetCommonTask());
            manager.ClearTasks();
            Assert.Null(manager.GetCommonTask());
        }

        [Fact]
        public void ThreadPriorityAndCultureComeFromTheSettingsFile()
        {
            GlobalSettings.Settings.WriteSetting("ZennoPoster", "Threads", "ThreadPriority", 1, true);
            GlobalSettings.Settings.WriteSetting("ZennoPoster", "Main", "CsharpExecCultureInfo", "ru-RU", true);
            GlobalSettings.Init(true);
            var manager = new StreamManager();
            var stream = new CollectingStream(manager);

            manager.StopStream(manager.StartStream(stream, "worker", null, false, ApartmentState.MTA), false);

            Assert.Equal(ThreadPriority.Normal, stream.Priority);
            Assert.Equal(CultureInfo.GetCultureInfo("ru-RU"), stream.Culture);
        }

        private class CollectingStream : BaseStream
        {
            public readonly List<string> Done = new List<string>();
            public bool Aborted;
            public ThreadPriority Priority;
            public CultureInfo Culture;

            public CollectingStream(StreamManager parent) : base(parent)
            {
            }

            protected override void Prepearing()
            {
                Priority = Thread.CurrentThread.Priority;
                Culture = Thread.CurrentThread.CurrentCulture;
                output = new List<string> { (string)input };
            }

            protected override void Main()
            {
                var task = (string)GetTask();
                if (task == null)
                    return;
                ((List<string>)output).Add(task);
                lock (Done)
                    Done.Add(task);
            }

            protected override void BeforeAbort()
            {
                Aborted = true;
            }
        }
    }
}
