using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Threading.Tasks;
using FFmpeg.AutoGen;
using NLog;

namespace ScrCpyLib
{
    /// <summary>
    /// Takes each frame the writer decoded, converts it to BGR24 and raises it as a bitmap.
    /// </summary>
    class AVFrameReader
    {
        private readonly VideoStreamDecoder _vsd;
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly Logger _log = LogManager.GetCurrentClassLogger();

        public AVFrameReader(VideoStreamDecoder vsd)
        {
            _vsd = vsd;
        }

        public string VmName { get; set; }

        public bool IsRunning { get; private set; }

        public event EventHandler Exited;

        public event EventHandler<BitmapEventArgs> ScreenBitmapCaptured;

        public Task StartAsync()
        {
            IsRunning = true;
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    Read(_cts.Token);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    _log.Error(e, VmName + "|AVFrameReader");
                }
                IsRunning = false;
                _log.Debug(VmName + "|AVFrameReader stopped");
                Exited?.Invoke(this, EventArgs.Empty);
            }, TaskCreationOptions.LongRunning);
        }

        unsafe void Read(CancellationToken token)
        {
            var size = _vsd.FrameSize;
            using (var converter = new VideoFrameConverter(size, _vsd.PixelFormat, size, AVPixelFormat.AV_PIX_FMT_BGR24))
            {
                while (!token.IsCancellationRequested)
                {
                    _vsd.FrameSync.Wait(token);
                    var frame = converter.Convert(_vsd.GetCurrentFrame());
                    Bitmap bitmap;
                    // The converted frame's buffer is reused by the next Convert, so the bitmap
                    // gets its own copy.
                    using (var view = new Bitmap(frame.width, frame.height, frame.linesize[0], PixelFormat.Format24bppRgb, (IntPtr)frame.data[0]))
                        bitmap = new Bitmap(view);
                    ScreenBitmapCaptured?.Invoke(this, new BitmapEventArgs(bitmap));
                }
            }
        }

        public void Stop()
        {
            _cts.Cancel();
        }
    }
}
