/*
 * Wraps one screen capture source chosen by CaptureScreenMethod and forwards its bitmaps through
 * ScreenBitmapCaptured. Start builds an MJPEG decoder, a video stream decoder with a frame reader
 * and writer, or nothing for Off, then sets IsRunning from their state. Stop tears the same pieces
 * down under the same lock. Exit events from the sources unhook handlers and clear IsRunning, so
 * IsRunning can fall without Stop being called. VmName should be set before Start because it is
 * copied into the reader and writer.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using NLog;


namespace ScrCpyLib
{
	/// <summary>
	/// Client. H.264 or MJPEG
	/// </summary>
	class ScrCpyClient
	{
		/// <summary>
		/// Upper bound in milliseconds for the polling loop in Start; at 100 ms per check that is
		/// about 100 checks.
		/// </summary>
		private const int MJPEG_INIT_TIMEOUT = 10000;

		#region Private var
		private readonly string _url;

		/// <summary>
		/// Serializes Start and Stop so a stop cannot run while the pipeline is being built.
		/// </summary>
		private readonly object _sync = new object();


		private AVFrameWriter _frameWriter;
		private AVFrameReader _frameReader;
		private VideoStreamDecoder _vsd;

		private MJPEGDecoder _mJPEG;
		CaptureScreenMethod _captureScreenMethod;
		readonly Logger _log = LogManager.GetCurrentClassLogger();
		#endregion

		#region Init
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="url">Socket URL</param>
		/// <param name="captureScreenMethod"></param>
		public ScrCpyClient(string url, CaptureScreenMethod captureScreenMethod)
		{
			_url = url;
			_captureScreenMethod = captureScreenMethod;
		}
		#endregion

		#region Props		
		/// <summary>
		/// True is time thread is not stopped
		/// </summary>
		public bool IsRunning { get; private set; }

		public string VmName { get; set; }

		public Size FrameSize { get; set; }
		#endregion

		#region Internal
		/// <summary>
		/// Start ScrCpyClient
		/// </summary>
		public void Start()
		{
			try
			{
				lock (_sync)
				{
					switch (_captureScreenMethod)
					{
						case CaptureScreenMethod.Off:
							IsRunning = true;
							_log.Debug($"{VmName}|ScreenCapture Off Ready:{IsRunning}");
							break;
						case CaptureScreenMethod.MJPEG:
							_mJPEG = new MJPEGDecoder();
							_mJPEG.FrameReady += OnScreenBitmapCaptured;
							_mJPEG.Exited += MJPEG_Exited;
							// The returned task is not awaited; the loop below polls the decoder's
							// flags instead and ends early once it reports running or exited.
							_mJPEG.StartAsync(new Uri(_url)).ConfigureAwait(false);
							DateTime start = DateTime.Now;
							while (DateTime.Now.Subtract(start).TotalMilliseconds < MJPEG_INIT_TIMEOUT)
							{
								if (_mJPEG.IsRunning || _mJPEG.IsExited)
									break;
								Thread.Sleep(100);
							}
							// If the timeout passes with neither flag set, IsRunning stays false
							// even though the decoder task may still be starting.
							IsRunning = !_mJPEG.IsExited && _mJPEG.IsRunning;
							_log.Debug($"{VmName}|MJPEGDecoder Ready:{IsRunning}");
							break;
						case CaptureScreenMethod.H264:
						default:
							_log.Trace(VmName + "|VideoStreamDecoder Init Start");
							_vsd = new VideoStreamDecoder(_url, FFmpeg.AutoGen.AVHWDeviceType.AV_HWDEVICE_TYPE_NONE);
							_log.Trace(VmName + "|VideoStreamDecoder Init End");
							FrameSize = _vsd.FrameSize;
							_frameReader = new AVFrameReader(_vsd) { VmName = VmName };
							_frameWriter = new AVFrameWriter(_vsd) { VmName = VmName };
							// Each exit handler stops its partner, so whichever side ends first
							// takes both down and clears IsRunning.
							_frameReader.Exited += (o, e) =>
							{
								_frameWriter.Stop();
								IsRunning = false;
							};
							_frameWriter.Exited += (o, e) =>
							{
								_frameReader.ScreenBitmapCaptured -= OnScreenBitmapCaptured;
								_frameReader.Stop();
								IsRunning = false;
							};
							_frameReader.ScreenBitmapCaptured += OnScreenBitmapCaptured;
							_frameReader.StartAsync();
							_frameWriter.StartAsync();
							// Read right after the StartAsync calls, which are not awaited, so
							// this is the state at that moment.
							IsRunning = _frameReader.IsRunning && _frameWriter.IsRunning;
							_log.Debug($"{VmName}|VideoStreamDecoder Ready:{IsRunning}.{FrameSize}");
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Errors are logged, not rethrown; IsRunning keeps whatever value it had when the
				// exception was raised.
				_log.Error(e, VmName + "|ScrCpyClient Start error");
			}
		}

		private void MJPEG_Exited(object sender, EventArgs e)
		{
			// Unhooks itself and the frame forwarder so a later exit or frame from this decoder no
			// longer reaches the client.
			_mJPEG.Exited -= MJPEG_Exited;
			_mJPEG.FrameReady -= OnScreenBitmapCaptured;
			IsRunning = false;
		}

		/// <summary>
		/// Implement ready bitmap encoded from rgb from frame from socket-video-stream
		/// </summary>
		internal event EventHandler<BitmapEventArgs> ScreenBitmapCaptured;

		/// <summary>
		/// Handling ready bitmap
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnScreenBitmapCaptured(object sender, BitmapEventArgs e)
		{
			// The sender is passed through unchanged, so subscribers see the reader or the MJPEG
			// decoder as sender, not this client.
			ScreenBitmapCaptured?.Invoke(sender, e);
		}

		/// <summary>
		/// Stop process bitmaps and stream
		/// </summary>
		public void Stop()
		{
			lock (_sync)
			{
				switch (_captureScreenMethod)
				{
					case CaptureScreenMethod.Off:
						IsRunning = false;
						break;
					case CaptureScreenMethod.MJPEG:
						// IsRunning is not cleared here; for MJPEG it drops when the decoder
						// raises Exited.
						if (_mJPEG?.IsRunning ?? false)
						{
							_log.Debug(VmName + "|MJPEG.IsRunning. Try to stop");
							_mJPEG.Stop();
						}
						break;
					case CaptureScreenMethod.H264:
					default:
						if (_frameWriter?.IsRunning ?? false)
						{
							_log.Debug(VmName + "|FrameWriter.IsRunning. Try to stop");
							_frameWriter.Stop();
						}
						if (_frameReader?.IsRunning ?? false)
						{
							_log.Debug(VmName + "|FrameReader.IsRunning. Try to stop");
							_frameReader.ScreenBitmapCaptured -= OnScreenBitmapCaptured;
							_frameReader.Stop();
						}
						// The decoder is disposed only after neither reader nor writer reports
						// running; otherwise it is kept and IsRunning is not cleared, so a later
						// Stop can retry.
						if ((_frameReader == null || !_frameReader.IsRunning) && (_frameWriter == null || !_frameWriter.IsRunning))
						{
							if (_vsd != null)
							{
								_vsd.Dispose();
								_vsd = null;
							}
							IsRunning = false;
						}
						else
						{
							_log.Trace("ScrCpy Client still running");
						}
						break;
				}
			}
		}
		#endregion
	}
}
