using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BrowserInstance;
using CyneRex.CommandCenter;
using CyneRex.Communication.BaseService;
using Xunit;

namespace CyneRex.Communication.Tests
{
    public class BaseServiceViaCommandCenterTests : IDisposable
    {
        private readonly InstanceServer _server = new InstanceServer(0);

        private readonly BaseServiceViaCommandCenter _service;

        public BaseServiceViaCommandCenterTests()
        {
            _service = new BaseServiceViaCommandCenter(_server.Port, ConnectionType.Tcp);
        }

        public void Dispose()
        {
            _service.Dispose();
            _server.Dispose();
        }

        [Fact]
        public void FormsAreCreatedShownHiddenActivatedAndClosedOnTheInstance()
        {
            Assert.True(_service.TestConnection());
            _service.CreateForm(9101, new Point(1, 2), new Size(40, 30));
            _service.CreateForm(9102, new Point(3, 4), new Size(50, 20));
            Assert.Equal(2, _service.Count());
            Assert.True(_service.Contains(9102));
            Assert.Equal(new Point(3, 4), _service.GetServerFormLocation(9102));

            _service.ShowServerForms(new[] { 9101, 9102 }, 10, 20, 100, 5);
            Assert.Equal(new Point(110, 25), _service.GetServerFormLocation(9102));
            Assert.True(_server.Forms[9101].Visible && _server.Forms[9102].Visible);
            _service.HideServerForms();
            Assert.False(_server.Forms[9101].Visible || _server.Forms[9102].Visible);
            _service.ShowServerForm(9101, -7, 8);
            Assert.Equal(new Point(-7, 8), _service.GetServerFormLocation(9101));
            _service.HideServerForm(9101);
            Assert.False(_server.Forms[9101].Visible);

            _service.ActivateForm(9102);
            Assert.True(_server.Forms[9102].Active);
            Assert.Equal(new IntPtr(_server.Forms[9102].Handle), _service.GetHandle(9102));
            Assert.Equal(new IntPtr(_server.Forms[9102].FormHandle), _service.GetServerFormHandle(9102));

            _service.CloseForm(9101);
            Assert.False(_service.Contains(9101));
            Assert.Equal(1, _service.Count());
        }

        [Fact]
        public void SnapshotProcessesAndProxyReachTheInstance()
        {
            _service.CreateForm(9101, Point.Empty, new Size(40, 30));
            Size size;
            byte[] png = _service.GetInstanceSnapshot(9101, out size);
            Assert.Equal(new Size(40, 30), size);
            using (var bitmap = new Bitmap(new MemoryStream(png)))
            {
                Assert.Equal(new Size(40, 30), bitmap.Size);
            }

            _service.ProcessStarted(new[] { 12, 34 });
            _service.ProcessStopped(12);
            Assert.Equal("34", string.Join(",", _server.Processes));
            _service.SetProxy("http://user:p=a;s\"s@127.0.0.1:8080");
            Assert.Equal("http://user:p=a;s\"s@127.0.0.1:8080", _server.Proxy);
        }

        [Fact]
        public void ErrorRepliesGiveDefaultValues()
        {
            Size size;
            Assert.Null(_service.GetInstanceSnapshot(9999, out size));
            Assert.Equal(Size.Empty, size);
            Assert.Equal(Point.Empty, _service.GetServerFormLocation(9999));
            Assert.Equal(IntPtr.Zero, _service.GetHandle(9999));
            Assert.True(_service.TestConnection());
        }

        [Fact]
        public void TestConnectionFollowsTheInstanceGoingAndComingBack()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var service = new BaseServiceViaCommandCenter(port, ConnectionType.Tcp))
            {
                Assert.False(service.TestConnection());
                using (new InstanceServer(port))
                {
                    Assert.True(service.TestConnection());
                }

                Assert.False(service.TestConnection());
                using (new InstanceServer(port))
                {
                    Assert.True(service.TestConnection());
                }
            }
        }

        [Fact]
        public void VoidInstanceSendsNothing()
        {
            using (var service = new BaseServiceViaCommandCenter(_server.Port, ConnectionType.None))
            {
                service.CreateForm(9101, Point.Empty, new Size(40, 30));
                Assert.Empty(_server.Forms);
                Assert.Equal(0, service.Count());
                Assert.False(service.TestConnection());
            }
        }

        [Fact]
        public void RepliesOfTheWrongKindAreErrors()
        {
            var transfer = new DataTransfer(0);
            bool isError = false;
            Assert.Equal(0, ZPConverter.ConvertToInt("12x", transfer, false, ref isError));
            Assert.True(isError);
            Assert.Contains("12x", transfer.DataTransferInfo);
            isError = false;
            Assert.Equal(Point.Empty, ZPConverter.ConvertToPoint("1;2", transfer, false, ref isError));
            Assert.True(isError);
            isError = false;
            Assert.Null(ZPConverter.ConvertToByteArray("not base64!", transfer, false, ref isError));
            Assert.True(isError);
            isError = false;
            Assert.False(ZPConverter.ConvertToBoolean("True", transfer, true, ref isError));
            Assert.True(isError);
            isError = false;
            Assert.Equal(string.Empty, ZPConverter.ConvertToString(null, transfer, false, ref isError));
            Assert.True(isError);
        }
    }
}
