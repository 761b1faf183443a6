// Stand-in for the device's screen as an MJPEG stream over HTTP on 127.0.0.1: every client gets
// the screen (VirtualDevice.ScreenColor, at VirtualDevice.ScreenSize) as JPEG parts of a
// multipart/x-mixed-replace response, ten a second, until it goes away or the device stops.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AndroidDevice
{
    class ScreenStream
    {
        private readonly VirtualDevice _device;
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly CancellationToken _token;

        public ScreenStream(VirtualDevice device, CancellationToken token)
        {
            _device = device;
            _token = token;
            _listener.Start();
            VirtualDevice.Background(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = _listener.AcceptTcpClient();
                        VirtualDevice.Background(() => Serve(client));
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        void Serve(TcpClient client)
        {
            using (client)
            using (_token.Register(client.Close))
            {
                try
                {
                    var stream = client.GetStream();
                    var request = new StreamReader(stream, Encoding.ASCII);
                    while (!string.IsNullOrEmpty(request.ReadLine()))
                    {
                    }
                    Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: multipart/x-mixed-replace; boundary=frame\r\nCache-Control: no-cache\r\nConnection: close\r\n\r\n");
                    while (!_token.IsCancellationRequested)
                    {
                        var jpeg = Render();
                        Write(stream, $"--frame\r\nContent-Type: image/jpeg\r\nContent-Length: {jpeg.Length}\r\n\r\n");
                        stream.Write(jpeg, 0, jpeg.Length);
                        Write(stream, "\r\n");
                        Thread.Sleep(100);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        byte[] Render()
        {
            using (var bitmap = new Bitmap(_device.ScreenSize.Width, _device.ScreenSize.Height))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var jpeg = new MemoryStream())
            {
                graphics.Clear(_device.ScreenColor);
                bitmap.Save(jpeg, ImageFormat.Jpeg);
                return jpeg.ToArray();
            }
        }

        static void Write(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Stop()
        {
            _listener.Stop();
        }
    }
}
