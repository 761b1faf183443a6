using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FFmpeg.AutoGen;
using Xunit;

namespace ScrCpyLib.Tests
{
    public class SessionTests
    {
        [Fact]
        public void MjpegSessionPushesAndStartsTheServerConnectsCapturesAndStops()
        {
            using (var session = new Session(new Size(720, 1280), CaptureScreenMethod.MJPEG))
            {
                Bitmap frame = null;
                session.Capture.ScreenBitmapCaptured += (s, e) => frame = e.Bitmap;
                session.Device.ScreenColor = Color.FromArgb(200, 40, 40);
                session.Start();

                Assert.True(session.Running.Wait(30000));
                Assert.True(File.Exists(session.Device.LocalPath("/data/local/tmp/.zd/scrcpy-server.jar")));
                var command = Assert.Single(session.Device.ServerCommands);
                Assert.StartsWith("CLASSPATH=/data/local/tmp/.zd/scrcpy-server.jar app_process / com.genymobile.scrcpy.Server 3.3.2 ", command);
                Assert.Contains(" video=False ", command);
                Assert.Contains(" max_size=640 ", command);
                Assert.Contains($"{session.Device.Serial} tcp:{session.Capture.Port} localabstract:scrcpy", session.Device.Forwards);
                Assert.True(session.Capture.IsRunning);
                Assert.True(session.Capture.ScrCpyController.IsConnected);
                Assert.True(SpinWait.SpinUntil(() => frame?.GetPixel(360, 640).R > 180, 10000));
                Assert.Equal(new Size(720, 1280), frame.Size);
                session.Device.ScreenColor = Color.FromArgb(40, 200, 40);
                Assert.True(SpinWait.SpinUntil(() => frame.GetPixel(360, 640).G > 180, 10000));

                ScrCpyManager.Instance.Remove(session.Device.Serial);
                Assert.True(session.Exited.Wait(20000));
                Assert.Null(ScrCpyManager.Instance.Get(session.Device.Serial));
                Assert.False(session.Capture.IsRunning);
                Assert.Empty(session.Device.Forwards);
                Assert.Equal("QUIT", session.Device.ControlMessages.Last());
            }
        }

        [Fact]
        public void H264SessionPassesFpsAndQualityAndStopsWhenFFmpegCannotLoad()
        {
            using (var session = new Session(new Size(720, 1280), CaptureScreenMethod.H264))
            {
                session.Capture.FpsCaptureLimit = 30;
                session.Capture.CaptureScreenQuality = 10;
                session.Start();

                Assert.True(session.Exited.Wait(30000));
                Assert.False(session.Running.IsSet);
                var command = Assert.Single(session.Device.ServerCommands);
                Assert.Contains(" max_fps=30 ", command);
                Assert.Contains(" max_size=1920 ", command);
                Assert.DoesNotContain("video=", command);
                Assert.Empty(session.Device.Forwards);
                Assert.Throws<NotSupportedException>(() => new VideoStreamDecoder($"tcp://localhost:{session.Capture.Port}", AVHWDeviceType.AV_HWDEVICE_TYPE_NONE));
            }
        }

        [Fact]
        public void OffSessionStartsTheServerWithoutVideoButGetsNoController()
        {
            using (var session = new Session(new Size(720, 1280), CaptureScreenMethod.Off))
            {
                session.Start();

                Assert.True(session.Exited.Wait(30000));
                Assert.False(session.Running.IsSet);
                Assert.Null(session.Capture.ScrCpyController);
                Assert.Contains(" video=False ", Assert.Single(session.Device.ServerCommands));
                Assert.Empty(session.Device.Forwards);
            }
        }

        [Fact]
        public void StartStopsWhenThePortCannotBeForwarded()
        {
            using (var session = new Session(new Size(720, 1280), CaptureScreenMethod.MJPEG))
            {
                var taken = new TcpListener(IPAddress.Loopback, session.Capture.Port);
                taken.Start();
                try
                {
                    session.Start();

                    Assert.True(session.Exited.Wait(20000));
                    Assert.False(session.Running.IsSet);
                    Assert.Empty(session.Device.ServerCommands);
                    Assert.Empty(session.Device.Forwards);
                }
                finally
                {
                    taken.Stop();
                }
            }
        }
    }
}
