using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AndroidDevice;
using ScrCpyLib;

namespace ScrCpyLib.Tests
{
    /// <summary>
    /// A stand-in device and the capture that ScrCpyManager made for it, as a program sets them up.
    /// </summary>
    class Session : IDisposable
    {
        public static readonly string PathToAdb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adb.exe");

        public readonly VirtualDevice Device;
        public readonly ScrCpyCapture Capture;
        public readonly ManualResetEventSlim Running = new ManualResetEventSlim();
        public readonly ManualResetEventSlim Exited = new ManualResetEventSlim();
        public Task Task;

        public Session(Size screenSize, CaptureScreenMethod method)
        {
            Device = new VirtualDevice(screenSize);
            Device.Start();
            ScrCpyManager.Instance.Init(PathToAdb);
            Capture = ScrCpyManager.Instance.Add(new DeviceAddress(Device.Serial));
            Capture.Init("test", screenSize, new AdbClient(PathToAdb));
            Capture.CaptureScreenMethod = method;
            if (method == CaptureScreenMethod.MJPEG)
                Capture.PortMJPEG = Device.StartScreenStream();
            Capture.Running += (s, e) => Running.Set();
            Capture.Exited += (s, e) => Exited.Set();
        }

        public Session Start()
        {
            Task = Capture.StartAsync();
            return this;
        }

        public void Dispose()
        {
            ScrCpyManager.Instance.Remove(Device.Serial);
            Exited.Wait(20000);
            Device.Dispose();
        }
    }
}
