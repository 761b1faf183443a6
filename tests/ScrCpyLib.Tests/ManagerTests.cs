using System;
using System.Drawing;
using AndroidDevice;
using Xunit;

namespace ScrCpyLib.Tests
{
    public class ManagerTests
    {
        [Fact]
        public void CheckAdbAnswersOnlyWhileTheDeviceRuns()
        {
            var device = new VirtualDevice(new Size(720, 1280));
            device.Start();
            ScrCpyManager.Instance.Init(Session.PathToAdb);

            Assert.True(ScrCpyManager.Instance.CheckAdb(device.Serial, 1));
            device.Dispose();
            Assert.False(ScrCpyManager.Instance.CheckAdb(device.Serial, 1));
        }

        [Fact]
        public void EachDeviceGetsItsOwnPortAndIsAddedOnce()
        {
            ScrCpyManager.Instance.Init(Session.PathToAdb);
            var first = new DeviceAddress("127.0.0.1:1");
            var second = new DeviceAddress("127.0.0.1:2");
            try
            {
                var a = ScrCpyManager.Instance.Add(first);
                var b = ScrCpyManager.Instance.Add(second);

                Assert.NotEqual(a.Port, b.Port);
                Assert.InRange(a.Port, 27183, 65534);
                Assert.Same(a, ScrCpyManager.Instance.Get(first.AddressPort));
                Assert.Throws<Exception>(() => ScrCpyManager.Instance.Add(new DeviceAddress(first.AddressPort)));
            }
            finally
            {
                ScrCpyManager.Instance.Remove(first.AddressPort);
                ScrCpyManager.Instance.Remove(second.AddressPort);
            }
            Assert.Null(ScrCpyManager.Instance.Get(first.AddressPort));
        }
    }
}
