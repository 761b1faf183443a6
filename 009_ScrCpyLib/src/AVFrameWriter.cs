using System;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace ScrCpyLib
{
    /// <summary>
    /// Decodes frames from the stream one after another and hands each to the reader through the
    /// decoder's current frame and FrameSync.
    /// </summary>
    class AVFrameWriter
    {
        private readonly VideoStreamDecoder _vsd;
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly Logger _log = LogManager.GetCurrentClassLogger();

        public AVFrameWriter(VideoStreamDecoder vsd)
        {
            _vsd = vsd;
        }

        public string VmName { get; set; }

        public bool IsRunning { get; private set; }

        public event EventHandler Exited;

        public Task StartAsync()
        {
            IsRunning = true;
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    while (!_cts.IsCancellationRequested && _vsd.TryDecodeNextFrame(out var frame))
                    {
                        _vsd.SetCurrentFrame(frame);
                        if (_vsd.FrameSync.CurrentCount == 0)
                            _vsd.FrameSync.Release();
                    }
                }
                catch (Exception e)
                {
                    _log.Error(e, VmName + "|AVFrameWriter");
                }
                IsRunning = false;
                _log.Debug(VmName + "|AVFrameWriter stopped");
                Exited?.Invoke(this, EventArgs.Empty);
            }, TaskCreationOptions.LongRunning);
        }

        public void Stop()
        {
            _cts.Cancel();
        }
    }
}
