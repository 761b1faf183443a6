using System;
using System.Drawing;
using System.IO;
using System.Threading;
using AndroidDevice;
using ScrCpyLib;

namespace ScrCpyLibExample
{
    class Program
    {
        static int Main(string[] args)
        {
            var x = args.Length > 1 ? int.Parse(args[0]) : 360;
            var y = args.Length > 1 ? int.Parse(args[1]) : 640;
            var text = args.Length > 2 ? args[2] : "hello";
            using (var device = new VirtualDevice(new Size(720, 1280)))
            {
                device.Start();
                var pathToAdb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adb.exe");
                ScrCpyManager.Instance.Init(pathToAdb);
                var capture = ScrCpyManager.Instance.Add(new DeviceAddress(device.Serial));
                capture.Init("example", device.ScreenSize, new AdbClient(pathToAdb));
                capture.CaptureScreenMethod = CaptureScreenMethod.MJPEG;
                capture.PortMJPEG = device.StartScreenStream();
                var running = new ManualResetEventSlim();
                var frames = 0;
                capture.Running += (s, e) => running.Set();
                capture.ScreenBitmapCaptured += (s, e) => Interlocked.Increment(ref frames);
                var session = capture.StartAsync();
                if (!running.Wait(30000))
                {
                    Console.WriteLine("The session did not start");
                    return 1;
                }
                Console.WriteLine($"Session on {device.Serial}: screen {capture.ScreenSize.Width}x{capture.ScreenSize.Height}, port {capture.Port}");
                Console.WriteLine($"Tap at {x},{y} sent: {capture.ScrCpyController.FingerTouch(x, y)}");
                Console.WriteLine($"Text \"{text}\" typed: {capture.ScrCpyController.Text(text)}");
                ScrCpyManager.Instance.RemoveAll();
                session.Wait(10000);
                Console.WriteLine($"Frames captured: {frames}");
                foreach (var message in device.ControlMessages)
                    Console.WriteLine("Device received: " + message);
            }
            return 0;
        }
    }
}
