/*
 * Runs one scrcpy session for a device. It clears stale "scrcpy" adb forwards, forwards the local
 * port, and starts the server jar plus a client picked by CaptureScreenMethod. When the server
 * signals it is ready, a control socket is opened. Init must run before StartAsync, or StartAsync
 * only logs and raises Exited. StartInternalAsync waits for the control socket and builds a
 * ScrCpyController only when server, client, socket and frame size are all ready. It then polls
 * until either side stops and tears everything down. Client bitmaps are relayed through
 * ScreenBitmapCaptured.
 */
using NLog;
using System;
using System.Drawing;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Global.ZenvalorExtensions;
using ZennoDroid.Interface;

namespace ScrCpyLib
{
	public class ScrCpyCapture
	{
		public delegate void createReverseTunnel(string localabstract, int localport);
		public delegate void removeReverseTunnel(string localabstract);

		#region Private var
		/// <summary>
		/// Milliseconds StartInternalAsync waits for the control socket; also used as that socket's
		/// send timeout.
		/// </summary>
		private const int WAIT_SOCKET_CLIENT = 5000;

		private const string SCRCPY_LOCALABSTRACT_NAME = "scrcpy";

		/// <summary>
		/// Guards shutdown and close of _clientSocket, which both Stop and the startup thread's
		/// cleanup can reach.
		/// </summary>
		private readonly object _syncDispose = new object();
		
		private ScrCpyServerJar _server;
		
		private ScrCpyClient _client;
		
		private ScrCpyController _scrCpyController;

		private readonly int _port;
		
		private readonly IDevice _device;
		
		private IAdb _adb;

		private Socket _clientSocket;
		
		private AutoResetEvent _waitClientSocket;

		private bool _initialized = false;

		private readonly Logger _log = LogManager.GetCurrentClassLogger();

		#endregion

		#region Init		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="device"></param>
		/// <param name="port"></param>
		internal ScrCpyCapture(IDevice device, int port)
		{
			_device = device;
			_port = port;
		}
		#endregion

		#region Props
		/// <summary>
		/// False until StartInternalAsync has created both sides, and whenever either one reports
		/// stopped.
		/// </summary>
		public bool IsRunning { get => (_server?.IsRunning ?? false) && (_client?.IsRunning ?? false); }

		public int Port { get => _port; }

		public IDevice Device { get => _device; }

		public ScrCpyController ScrCpyController { get => _scrCpyController; }

		/// <summary>
		/// Vm name (for logs)
		/// </summary>
		public string VmName { get; private set; }

		/// <summary>
		/// Width and height of the screen
		/// </summary>
		public Size ScreenSize { get; private set; }

		/// <summary>
		/// Adb
		/// </summary>
		public IAdb Adb { get; private set; }

		/// <summary>
		/// Port of the MJPEG stream
		/// </summary>
		public int? PortMJPEG { get; set; }

		/// <summary>
		/// Fps limit of captured streem
		/// </summary>
		public int? FpsCaptureLimit { get; set; }
		/// <summary>
		/// Captured streem quality
		/// </summary>
		public int CaptureScreenQuality { get; set; }

		public CaptureScreenMethod CaptureScreenMethod { get; set; }
		#endregion

		#region Internal
		/// <summary>
		/// Initializes the specified parameters.
		/// </summary>
		/// <param name="vmName">Name of the virtual machine.</param>
		/// <param name="screenSize">Size of the Screen.</param>
		/// <param name="adb">Adb.</param>
		public void Init(string vmName, Size screenSize, IAdb adb)
		{
			VmName = vmName;
			ScreenSize = screenSize;
			_adb = adb;
			// StartAsync checks this flag so the session is skipped while _adb is still unset.
			_initialized = true;
		}
		/// <summary>
		/// Starts this instance of ScrCpyCapture.
		/// </summary>
		public Task StartAsync()
		{
			// Runs the whole session on the thread pool and raises Exited after StartInternalAsync
			// returns, whether or not a session was started.
			return Task.Run(async () =>
			{
				_log.Debug(VmName + "|" + $"ScrCpy Main Thread Started");
				if (_initialized)
					await StartInternalAsync().ConfigureAwait(false);
				_log.Debug(VmName + "|" + $"ScrCpy Main Thread Ended");
				Exited?.Invoke(this, EventArgs.Empty);
			});
		}

		/// <summary>
		/// Starts the internal.
		/// </summary>
		async Task StartInternalAsync()
		{
			try
			{
				// Text from either probe means a scrcpy abstract socket is still listening from an
				// earlier run, so old forwards are removed before a new one is made.
				var forwardAnswer = _adb.ShellCommand(_device, $"netstat -xl | grep {SCRCPY_LOCALABSTRACT_NAME}");
				var check = _adb.ShellCommand(_device, "cat proc/net/unix | grep -a " + SCRCPY_LOCALABSTRACT_NAME);
				if (!string.IsNullOrEmpty(forwardAnswer) || !string.IsNullOrEmpty(check))
				{
					_log.Trace($"Hangs connection:{_device.AddressPort}:" + forwardAnswer + "|" + check);
					RemoveTunnel();
				}
				// An adb answer starting with "FAIL" aborts the start; the outer catch logs it and
				// finally still runs cleanup.
				if (_adb.CreateForward(_device, _port, SCRCPY_LOCALABSTRACT_NAME).StartsWith("FAIL"))
					throw new Exception("Can't create port forward");
				switch (CaptureScreenMethod)
				{
					// Off and MJPEG start the server with ScrCpyOptions(false). Only H264 passes
					// true with fps and quality, e.g. a null FpsCaptureLimit becomes MaxFps 0.
					case CaptureScreenMethod.Off:
						_server = new ScrCpyServerJar(_device, _adb, new ScrCpyOptions(false));
						_client = new ScrCpyClient(null, CaptureScreenMethod) { VmName = VmName };
						break;
					case CaptureScreenMethod.MJPEG:
						_server = new ScrCpyServerJar(_device, _adb, new ScrCpyOptions(false));
						_client = new ScrCpyClient($"http://localhost:{PortMJPEG}", CaptureScreenMethod) { VmName = VmName };
						break;
					case CaptureScreenMethod.H264:
					default:
						ScrCpyOptions scrCpyOption = new ScrCpyOptions(true) { MaxFps = FpsCaptureLimit ?? 0, CaptureScreenQuality = CaptureScreenQuality };
						_server = new ScrCpyServerJar(_device, _adb, scrCpyOption);
						_client = new ScrCpyClient($"tcp://localhost:{_port}", CaptureScreenMethod) { VmName = VmName };
						break;
				}
				_client.ScreenBitmapCaptured += OnScreenBitmapCaptured;
				_server.Exited += OnServerExited;
				// Created before subscribing and starting so OnReadyToConnectToControl can signal
				// it even if readiness fires during Start.
				_waitClientSocket = new AutoResetEvent(false);
				_server.ReadyToConnectToControl += OnReadyToConnectToControl;
				_server.Start();
				if (_server.IsRunning)
				{
					_log.Debug($"{VmName}|Server started {_port}");
					try
					{
						_clientSocket = null;
						switch (CaptureScreenMethod)
						{
							case CaptureScreenMethod.H264:
							case CaptureScreenMethod.MJPEG:
								// A throwaway connection probes the forwarded port, and the client
								// starts only if it connects. FrameSize is then taken from the
								// server, replacing any size the client set. A refused connection
								// throws into the catch below.
								using (TcpClient testClient = new TcpClient())
								{
									testClient.Connect("localhost", _port);
									if (testClient.Connected)
									{
										_client.Start();
										_client.FrameSize = _server.FrameSize;
									}
								}
								break;
							default:
								_client.Start();
								break;
						}
						// Returns after the timeout without error if the handler never fires,
						// leaving _clientSocket null so no controller is built.
						_waitClientSocket.WaitOne(WAIT_SOCKET_CLIENT);
						if (!_client.IsRunning)
							_log.Error(VmName + "|Client is not running. Stop");

						// All four conditions must hold; otherwise both sides are stopped and the
						// polling loop below ends at once.
						if ((_server?.IsRunning ?? false) && (_client?.IsRunning ?? false) && _clientSocket != null && _client.FrameSize != Size.Empty)
						{
							_log.Trace($"{VmName}|ScrCpyController Ready. Screen:{ScreenSize}. Client:{_client.FrameSize}");
							_scrCpyController = new ScrCpyController(this, _clientSocket, ScreenSize, _client.FrameSize);
							Running?.Invoke(this, EventArgs.Empty);
						}
						else
						{
							_client.Stop();
							_server.Stop();
						}
					}
					catch (ArgumentNullException ae)
					{
						_log.Error(ae, VmName + "|ScrCpy Start Server. Listener");
					}
					catch (Exception e)
					{
						_log.Error(e, VmName + "|ScrCpy Start Server");
					}
					// Also reached after the catches, so an exception before the controller exists
					// still stops the server.
					if (!IsRunning || _scrCpyController == null)
					{
						_server.Stop();
					}
				}
				// Polls once a second. OnServerExited stops the client, so either side ending
				// finishes the loop. If the server never started, the loop does not run.
				while (_server.IsRunning && _client.IsRunning)
				{
					await Task.Delay(1000).ConfigureAwait(false);
				}
				_log.Trace($"{VmName}|Server || client stopped");
			}
			catch (Exception e)
			{
				_log.Error(e, VmName + "|ScrCpy Start Server");
			}
			finally
			{
				// Only the readiness handler is detached here; the Exited and bitmap handlers stay
				// attached.
				if (_server != null)
					_server.ReadyToConnectToControl -= OnReadyToConnectToControl;
				RemoveTunnel();
				CloseClientSocket();
				CloseController();
			}
			_log.Trace($"{VmName}|Server || client stopped after finally");
			// Stops whichever side still runs, then polls every 100 ms until both report stopped,
			// with no time limit.
			try
			{
				if (_client?.IsRunning ?? false)
					_client?.Stop();
				if (_server?.IsRunning ?? false)
					_server?.Stop();
				while ((_server?.IsRunning ?? false) || (_client?.IsRunning ?? false))
				{
					await Task.Delay(100).ConfigureAwait(false);
				}
			}
			catch (Exception e)
			{
				_log.Error(e, VmName + "|ScrCpy StartInternalAsync");
			}
			_log.Debug($"{VmName}|Server & client stopped");
		}

		/// <summary>
		/// Called when [ready to connect to control].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		void OnReadyToConnectToControl(object sender, EventArgs e)
		{
			TcpClient testClient;
			try
			{
				testClient = new TcpClient { SendTimeout = WAIT_SOCKET_CLIENT };
				testClient.Connect("localhost", _port);
				_clientSocket = testClient.Client;
				_waitClientSocket.Set();
			}
			catch (Exception e1)
			{
				_log.Error(e1);
			}
		}

		/// <summary>
		/// Called when [server exited].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		void OnServerExited(object sender, EventArgs e)
		{
			// Detached first so no further frames reach subscribers once the server is gone.
			_client.ScreenBitmapCaptured -= OnScreenBitmapCaptured;
			_client.Stop();
		}

		/// <summary>
		/// Raises the event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="BitmapEventArgs"/> instance containing the event data.</param>
		void OnScreenBitmapCaptured(object sender, BitmapEventArgs e)
		{
			ScreenBitmapCaptured?.Invoke(sender, e);
		}

		/// <summary>
		/// Stops this instance.
		/// </summary>
		public void Stop()
		{
			// Handlers are detached before stopping, so this path does not run OnServerExited. The
			// socket is closed even when nothing was running.
			if ((_server?.IsRunning ?? false) || (_client?.IsRunning ?? false))
			{
				CloseController();
				if (_server != null)
				{
					_server.Exited -= OnServerExited;
					_server.Stop();
				}
				if (_client != null)
				{
					_client.ScreenBitmapCaptured -= OnScreenBitmapCaptured;
					_client.Stop();
				}
			}
			CloseClientSocket();
		}

		public event EventHandler<BitmapEventArgs> ScreenBitmapCaptured;

        public event EventHandler Exited;

        public event EventHandler Running;
		#region private void

		void CloseClientSocket()
		{
			try
			{
				lock (_syncDispose)
				{
					// Shutdown is attempted only on a connected socket; Close and the null reset
					// always happen if a socket exists.
					if (_clientSocket?.Connected ?? false)
						_clientSocket?.Shutdown(SocketShutdown.Both);
					if (_clientSocket != null)
					{
						_clientSocket.Close();
						_clientSocket = null;
					}
				}
			}
			catch (Exception e)
			{
				_log.Error(e, VmName + "|ScrCpy CloseListener");
			}
		}

		void CloseController()
		{
			try
			{
				if (_scrCpyController != null)
				{
                    // Quit is sent before Dispose, and the field is cleared so a second call does
                    // nothing.
                    _scrCpyController.Quit();
					_scrCpyController.Dispose();
					_scrCpyController = null;
				}
			}
			catch (Exception e)
			{
				_log.Error(e, VmName + "|ScrCpy CloseController");
			}
		}

		private void RemoveTunnel()
		{
			try
			{
				// Locks on the device object so captures sharing it do not interleave listing and
				// removing forwards.
				lock (_device)
				{
					// Splitting on both CR and LF with RemoveEmptyEntries copes with either line
					// ending and blank lines.
					foreach (string item in _adb.ListForward(_device).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
					{
						// 127.0.0.1:17139 tcp:27183 localabstract:scrcpy
						var match = Regex.Match(item, "^" + _device.AddressPort + @" tcp:(\d{5}) localabstract:scrcpy");
						// Group 1 is the five-digit local port, e.g. 27183 in the sample line,
						// which is the forward then removed.
						if (match.Success)
							_adb.RemoveForward(_device, Convert.ToInt32(match.Groups[1].Value));
					}
				}
			}
			catch (Exception e)
			{
				_log.Error(e, VmName + "|ScrCpy RemoveTunnel");
			}
		}

		#endregion
		#endregion
	}
}
