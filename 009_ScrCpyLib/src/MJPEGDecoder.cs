using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace ScrCpyLib
{
    /// <summary>
    /// Reads an MJPEG stream over HTTP and raises every JPEG in it as a bitmap. Frames are cut at
    /// the JPEG start (FF D8) and end (FF D9) markers, whatever the parts' headers say.
    /// </summary>
    class MJPEGDecoder
    {
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly Logger _log = LogManager.GetCurrentClassLogger();

        public bool IsRunning { get; private set; }

        public bool IsExited { get; private set; }

        public event EventHandler<BitmapEventArgs> FrameReady;

        public event EventHandler Exited;

        public async Task StartAsync(Uri uri)
        {
            try
            {
                var request = WebRequest.CreateHttp(uri);
                using (_cts.Token.Register(request.Abort))
                using (var response = await request.GetResponseAsync().ConfigureAwait(false))
                using (var stream = response.GetResponseStream())
                using (_cts.Token.Register(stream.Dispose))
                {
                    IsRunning = true;
                    await ReadFramesAsync(stream).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                if (!_cts.IsCancellationRequested)
                    _log.Error(e, "MJPEGDecoder " + uri);
            }
            IsRunning = false;
            IsExited = true;
            Exited?.Invoke(this, EventArgs.Empty);
        }

        async Task ReadFramesAsync(Stream stream)
        {
            var buffer = new byte[64 * 1024];
            var frame = new MemoryStream();
            var inFrame = false;
            byte prev = 0;
            int read;
            while (!_cts.IsCancellationRequested && (read = await stream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
            {
                for (int i = 0; i < read; i++)
                {
                    var b = buffer[i];
                    if (!inFrame)
                    {
                        if (prev == 0xFF && b == 0xD8)
                        {
                            inFrame = true;
                            frame.SetLength(0);
                            frame.WriteByte(0xFF);
                            frame.WriteByte(0xD8);
                            b = 0;
                        }
                    }
                    else
                    {
                        frame.WriteByte(b);
                        if (prev == 0xFF && b == 0xD9)
                        {
                            inFrame = false;
                            OnFrame(frame.ToArray());
                            b = 0;
                        }
                    }
                    prev = b;
                }
            }
        }

        void OnFrame(byte[] jpeg)
        {
            Bitmap bitmap;
            using (var ms = new MemoryStream(jpeg))
            using (var image = Image.FromStream(ms))
                bitmap = new Bitmap(image);
            FrameReady?.Invoke(this, new BitmapEventArgs(bitmap));
        }

        public void Stop()
        {
            _cts.Cancel();
        }
    }
}
