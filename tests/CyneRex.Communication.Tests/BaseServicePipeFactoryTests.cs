using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using CyneRex.Communication.BaseService;
using CyneRex.CommunicationInterfaces;
using Global;
using Global.SettingsManager;
using Xunit;

namespace CyneRex.Communication.Tests
{
    public class BaseServicePipeFactoryTests : IDisposable
    {
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "communication-" + Guid.NewGuid().ToString("N"));

        public BaseServicePipeFactoryTests()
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
        public void CreateBaseServiceRethrowsWhenTheHostCannotBeMade()
        {
            ServiceHost host;
            Assert.Throws<UriFormatException>(() => BaseServicePipeFactory.CreateBaseService<FormsService, IBaseService>("no base", "key", out host));
        }

        [Fact]
        public void ConnectToBaseServiceGivesUpAfterLoadBaseTimeout()
        {
            GlobalSettings.Settings.WriteSetting("ZenvalorPoster", "Instance", "LoadBaseTimeout_sec", 1, true);
            ChannelFactory<IBaseService> factory;
            IBaseService service;
            var started = DateTime.Now;
            Assert.False(BaseServicePipeFactory.ConnectToBaseService(Guid.NewGuid().ToString("N"), out factory, out service));
            Assert.InRange((DateTime.Now - started).TotalSeconds, 1, 10);
            factory.Abort();
        }

        private class FormsService : IBaseService
        {
            public void ActivateForm(int port) { }
            public void CloseForm(int port) { }
            public bool Contains(int port) { return false; }
            public int Count() { return 0; }
            public void CreateForm(int port, Point location, Size size) { }
            public IntPtr GetHandle(int port) { return IntPtr.Zero; }
            public byte[] GetInstanceSnapshot(int port, out Size instanceSize) { instanceSize = Size.Empty; return null; }
            public IntPtr GetServerFormHandle(int port) { return IntPtr.Zero; }
            public Point GetServerFormLocation(int port) { return Point.Empty; }
            public void HideServerForm(int port) { }
            public void HideServerForms() { }
            public void ProcessStarted(IEnumerable<int> ids) { }
            public void ProcessStopped(int pid) { }
            public void ShowServerForm(int port, int x, int y) { }
            public void ShowServerForms(int[] ports, int x, int y, int shiftX, int shiftY) { }
            public bool TestConnection() { return true; }
        }
    }
}
