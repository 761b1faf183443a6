/*
 * Sends control actions to one device over a scrcpy control socket. Each public action builds an
 * SDL-style event and passes it to the ported scrcpy sender through HandleEvent. Actions that
 * expect an answer also read the device's UTF-8 reply from the same socket. They start
 * ReadSocketAsync before sending, so a fast reply is not missed, then block on that task. A null
 * reply means timeout, cancellation or a read failure. IsConnected gates every send, and Dispose
 * only cancels reads still in progress.
 */
using NLog;
using ScrCpyLib.port_scrcpy.c;
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ScrCpyLib
{
    /// <summary>
    /// Holds one socket and one options object per device; the options built in the constructor go
    /// unchanged with every event.
    /// </summary>
    public class ScrCpyController : IDisposable
    {
        static readonly Logger _log = LogManager.GetCurrentClassLogger();

        readonly Socket _socket;
        readonly scrcpy scrcpy;
        readonly scrcpy_options options;
        /// <summary>
        /// Every read links its own token source to this one, so cancelling it in Dispose ends any
        /// read in progress, which then returns null.
        /// </summary>
        readonly CancellationTokenSource _ctsReadSocket = new CancellationTokenSource();
        readonly ScrCpyCapture _capture;

        /// <summary>
        /// Stream over the same socket that is handed to scrcpy, so requests and replies travel on
        /// one connection.
        /// </summary>
        NetworkStream _reader;
        /// <summary>
        /// Reply timeout in milliseconds; gesture methods add the gesture's own duration, e.g. a
        /// 500 ms swipe waits 10500 ms.
        /// </summary>
        int _waitMessageTimeout = 10000;
        /// <summary>
        /// Longer wait, used only by GetApplicationInfo.
        /// </summary>
        int _waitAppInfoTimeout = 30000;//30sec

        public ScrCpyController(ScrCpyCapture capture, Socket socket, Size realSize, Size frameSize)
        {
            _socket = socket;
            _capture = capture;
            RealSize = realSize;
            // If creating the stream or the sender throws, the socket is closed before the
            // exception is rethrown, because the caller never receives a controller to dispose.
            try
            {
                _reader = new NetworkStream(_socket);
                // Screen and frame sizes are narrowed to ushort for the options struct.
                options = new scrcpy_options
                {
                    real_size = new port_scrcpy.c.size
                    {
                        width = (ushort)realSize.Width,
                        height = (ushort)realSize.Height
                    },
                    frame_size = new port_scrcpy.c.size
                    {
                        width = (ushort)frameSize.Width,
                        height = (ushort)frameSize.Height
                    }
                };
                // The sender receives the same options object and socket, so events and replies
                // share one connection.
                scrcpy = new scrcpy(options, socket);
            }
            catch (Exception)
            {
                _socket?.Close();
                throw;
            }
        }

        public Size RealSize { get; }

        /// <summary>
        /// Becomes false once the capture stops or the socket disconnects; HandleEvent checks it
        /// before the first send and again before the retry.
        /// </summary>
        public bool IsConnected => _capture.IsRunning && (_socket?.Connected ?? false);

        /// <summary>
        /// Reads one reply in 512-byte chunks within timeout milliseconds, returning null on
        /// timeout, cancellation or any error instead of throwing.
        /// </summary>
        async Task<string> ReadSocketAsync(int timeout)
        {
            try
            {
                using (var cts = CancellationTokenSource.CreateLinkedTokenSource(_ctsReadSocket.Token))
                {
                    // The timeout covers the whole reply, not each chunk.
                    cts.CancelAfter(timeout);
                    const int bufferSize = 512;
                    var respBytesCount = 0;
                    var respBytes = new byte[bufferSize];
                    var buffer = new byte[bufferSize];
                    do
                    {
                        var bytes = await _reader.ReadAsync(buffer, 0, bufferSize, cts.Token).ConfigureAwait(false);
                        // Zero bytes means the peer closed the stream; whatever was read so far is
                        // decoded and returned.
                        if (bytes == 0)
                            break;

                        // The whole buffer is copied, but only respBytesCount bytes are decoded
                        // later; respBytes is always exactly bufferSize longer than the stored
                        // data at this point, so the copy fits.
                        buffer.CopyTo(respBytes, respBytesCount);
                        respBytesCount += bytes;
                        // A short read is taken as the end of the reply, while a full chunk means
                        // more may follow, so storage grows by another chunk; e.g. 700 bytes
                        // arriving as 512 then 188 end with count 700 and decode 700 bytes.
                        if (bytes < bufferSize)
                            break;
                        else
                            respBytes = AddByteToArray(respBytes, bufferSize);
                    }
                    while (true);
                    return Encoding.UTF8.GetString(respBytes, 0, respBytesCount);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Создает новый массив равный старому массиву + increase
        /// </summary>
        /// <param name="oldArray"></param>
        /// <param name="increase"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static byte[] AddByteToArray(byte[] oldArray, int increase)
        {
            // The old contents keep their positions and the new tail is zero-filled.
            var newBytesADB = new byte[oldArray.Length + increase];
            oldArray.CopyTo(newBytesADB, 0);
            return newBytesADB;
        }

        /// <summary>
        /// Метод отправляет событие на устройство
        /// </summary>
        /// <param name="event">Событие</param>
        /// <param name="options">Параметры соединения</param>
        /// <returns></returns>
        bool HandleEvent(SDL_Event @event, scrcpy_options options)
        {
            // When not connected, nothing is sent and false is returned.
            if (!IsConnected)
                return false;
            var handle = false;
            try
            {
                handle = scrcpy.handle_event(@event, options);
                // One retry after 100 ms, made only if the link is still up, so there are at most
                // two sends per call.
                if (!handle)
                {
                    Thread.Sleep(100);
                    if (IsConnected)
                        handle = scrcpy.handle_event(@event, options);
                }
            }
            catch (Exception ex)
            {
                // Send exceptions are logged and reported as false, so callers never see them
                // thrown.
                _log.Error(ex, $"handle event");
            }
            return handle;
        }

        public string GetDeviceClipboard()
        {
            // The read starts before the request goes out so a fast reply is not lost; the send
            // result is ignored and the caller gets the raw reply text or null.
            var task = ReadSocketAsync(_waitMessageTimeout);
            var @event = new SDL_Event { type = SDL_EventType.SDL_GET_CLIPBOARD };
            HandleEvent(@event, options);
            return task.GetAwaiter().GetResult();
        }

        public string GetNotification()
        {
            // Same request-then-read pattern as the clipboard query, with the normal 10 s wait.
            var task = ReadSocketAsync(_waitMessageTimeout);
            var @event = new SDL_Event { type = SDL_EventType.SDL_GET_NOTIFICATION };
            HandleEvent(@event, options);
            return task.GetAwaiter().GetResult();
        }

        public string GetApplicationInfo()
        {
            // Same pattern with the 30 s wait.
            var task = ReadSocketAsync(_waitAppInfoTimeout);
            var @event = new SDL_Event { type = SDL_EventType.SDL_GET_APPLICATION_INFO };
            HandleEvent(@event, options);
            return task.GetAwaiter().GetResult();
        }

        public bool Swipe(int x1, int y1, int x2, int y2, int duration)
        {
            // The timeout is extended by the gesture duration in milliseconds.
            var task = ReadSocketAsync(_waitMessageTimeout + duration);
            var @event = new SDL_SwipeFingerEvent
            {
                type = SDL_EventType.SDL_SWIPE,
                x1 = (uint)x1,
                y1 = (uint)y1,
                x2 = (uint)x2,
                y2 = (uint)y2,
                duration = (uint)duration
            };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            // Success needs both a successful send and a reply of exactly "true"; null, a timeout
            // or any other text gives false.
            return "true".Equals(success) && isHandled;
        }

        public bool LongTapSwipe(int x1, int y1, int x2, int y2, int duration, int tapDuration)
        {
            // Both durations are added, e.g. duration 300 and tapDuration 1000 wait 11300 ms.
            var task = ReadSocketAsync(_waitMessageTimeout + duration + tapDuration);
            var @event = new SDL_LongSwipeFingerEvent
            {
                type = SDL_EventType.SDL_LONG_SWIPE,
                x1 = (uint)x1,
                y1 = (uint)y1,
                x2 = (uint)x2,
                y2 = (uint)y2,
                duration = (uint)duration,
                tapDuration = (uint)tapDuration
            };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            return "true".Equals(success) && isHandled;
        }
        /// <summary>
        /// Carries an extra pivot point besides start and end; timeout and reply check match Swipe.
        /// </summary>
        public bool SwipeCurved(int x1, int y1, int xPivot, int yPivot, int x2, int y2, int duration)
        {
            var task = ReadSocketAsync(_waitMessageTimeout + duration);
            var @event = new SDL_SwipeCurvedFingerEvent
            {
                type = SDL_EventType.SDL_SWIPE_CURVED,
                x1 = (uint)x1,
                y1 = (uint)y1,
                xPivot = (uint)xPivot,
                yPivot = (uint)yPivot,
                x2 = (uint)x2,
                y2 = (uint)y2,
                duration = (uint)duration
            };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            return "true".Equals(success) && isHandled;
        }
        /// <summary>
        /// Pivot point plus tap duration; the timeout adds both durations.
        /// </summary>
        public bool LongTapSwipeCurved(int x1, int y1, int xPivot, int yPivot, int x2, int y2, int duration, int tapDuration)
        {
            var task = ReadSocketAsync(_waitMessageTimeout + duration + tapDuration);
            var @event = new SDL_LongSwipeCurvedFingerEvent
            {
                type = SDL_EventType.SDL_LONG_SWIPE_CURVED,
                x1 = (uint)x1,
                y1 = (uint)y1,
                xPivot = (uint)xPivot,
                yPivot = (uint)yPivot,
                x2 = (uint)x2,
                y2 = (uint)y2,
                duration = (uint)duration,
                tapDuration = (uint)tapDuration
            };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            return "true".Equals(success) && isHandled;
        }

        /// <summary>
        /// Reorders the points for the int overload: finger 1 start and end become x1,y1,x2,y2, and
        /// finger 2 start and end become x3,y3,x4,y4.
        /// </summary>
        public bool SendSwipeTwoFinger(Point startFinger1, Point startFinger2, Point endFinger1, Point endFinger2, int duration)
        {
            return SendSwipeTwoFinger(startFinger1.X, startFinger1.Y, endFinger1.X, endFinger1.Y,
                                        startFinger2.X, startFinger2.Y, endFinger2.X, endFinger2.Y, duration);
        }

        public bool SendSwipeTwoFinger(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, int duration)
        {
            var task = ReadSocketAsync(_waitMessageTimeout + duration);
            var @event = new SDL_SwipeTwoFingerEvent
            {
                type = SDL_EventType.SDL_TWO_FINGER,
                x1 = (uint)x1,
                y1 = (uint)y1,
                x2 = (uint)x2,
                y2 = (uint)y2,
                x3 = (uint)x3,
                y3 = (uint)y3,
                x4 = (uint)x4,
                y4 = (uint)y4,
                duration = (uint)duration
            };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            return "true".Equals(success) && isHandled;
        }

        /// <summary>
        /// The send result is discarded and no reply is read.
        /// </summary>
        public void Quit()
        {
            var @event = new SDL_Event { type = SDL_EventType.SDL_QUIT };
            HandleEvent(@event, options);
        }

        public bool RemoveTask(int id)
        {
            // The task id travels as decimal text inside a text-input event; only the send result
            // is returned and no reply is read.
            var @event = new SDL_TextInputEvent { type = SDL_EventType.SDL_REMOVE_TASK, text = id.ToString() };
            return HandleEvent(@event, options);
        }

        public bool KeyPress(int keyCode)
        {
            // Key events carry the key code with modifier 0 and report only whether the send
            // succeeded, without reading a reply.
            var @event = new SDL_KeyboardEvent
            {
                type = SDL_EventType.SDL_KEYPRESS,
                keysym = new keysym
                {
                    mod = (ushort)0,
                    keyCode = keyCode
                }
            };
            return HandleEvent(@event, options);
        }

        public bool KeyDown(int keyCode)
        {
            var @event = new SDL_KeyboardEvent
            {
                type = SDL_EventType.SDL_KEYDOWN,
                keysym = new keysym
                {
                    mod = (ushort)0,
                    keyCode = keyCode
                }
            };
            return HandleEvent(@event, options);
        }

        public bool KeyUp(int keyCode)
        {
            var @event = new SDL_KeyboardEvent
            {
                type = SDL_EventType.SDL_KEYUP,
                keysym = new keysym
                {
                    mod = (ushort)0,
                    keyCode = keyCode
                }
            };
            return HandleEvent(@event, options);
        }

        public bool Text(string text)
        {
            // The reply must equal the sent text exactly for success.
            var task = ReadSocketAsync(_waitMessageTimeout);
            var @event = new SDL_TextInputEvent { type = SDL_EventType.SDL_TEXTINPUT, text = text };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            return string.Equals(text, success) && isHandled;
        }
        public bool TextIntent(string text)
        {
            var task = ReadSocketAsync(_waitMessageTimeout);
            // Same echo check as Text, under a different event type.
            var @event = new SDL_TextInputEvent { type = SDL_EventType.SDL_TEXTINPUT_INTENT, text = text };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            return string.Equals(text, success) && isHandled;
        }

        public bool SetDeviceClipboard(string text, bool paste)
        {
            var task = ReadSocketAsync(_waitMessageTimeout);
            // Null text is sent as empty, and paste becomes 1 or 0; success needs the reply to
            // equal text.
            var @event = new SDL_ClipboardTextInputEvent
            {
                type = SDL_EventType.SDL_SET_CLIPBOARD,
                text = text ?? string.Empty,
                paste = Convert.ToByte(paste)
            };
            var isHandled = HandleEvent(@event, options);
            var success = task.GetAwaiter().GetResult();
            return string.Equals(text, success) && isHandled;
        }

        /// <summary>
        /// Метод отправляет событие касания телефона
        /// </summary>
        /// <param name="x">Первая координата</param>
        /// <param name="y">Вторая координата</param>
        /// <param name="fingerId">Идентификатор касания</param>
        /// <returns></returns>
        public bool FingerTouch(int x, int y, int fingerId = 1)
        {
            // Sends a press, then reuses the same event object as a release at the same point with
            // pressure 0; the release is sent only if the press succeeded.
            var @event = new SDL_TouchFingerEvent
            {
                type = SDL_EventType.SDL_FINGERDOWN,
                x = (uint)x,
                y = (uint)y,
                fingerId = (ulong)fingerId,
                pressure = 1.0f
            };
            var handle = HandleEvent(@event, options);
            @event.type = SDL_EventType.SDL_FINGERUP;
            @event.pressure = 0;
            return handle && HandleEvent(@event, options);
        }

        public bool FingerDown(int x, int y, int fingerId = 1)
        {
            // Down, move and up are sent separately so callers can build gestures step by step;
            // fingerId tells touches apart, and pressure is 1 here and in FingerMove and 0 in
            // FingerUp.
            var @event = new SDL_TouchFingerEvent
            {
                type = SDL_EventType.SDL_FINGERDOWN,
                x = (uint)x,
                y = (uint)y,
                fingerId = (ulong)fingerId,
                pressure = 1.0f
            };
            return HandleEvent(@event, options);
        }

        public bool FingerMove(int x, int y, int fingerId = 1)
        {
            var @event = new SDL_TouchFingerEvent
            {
                type = SDL_EventType.SDL_FINGERMOTION,
                x = (uint)x,
                y = (uint)y,
                fingerId = (ulong)fingerId,
                pressure = 1.0f
            };
            return HandleEvent(@event, options);
        }

        public bool FingerUp(int x, int y, int fingerId = 1)
        {
            var @event = new SDL_TouchFingerEvent
            {
                type = SDL_EventType.SDL_FINGERUP,
                x = (uint)x,
                y = (uint)y,
                fingerId = (ulong)fingerId,
                pressure = 0.0f
            };
            return HandleEvent(@event, options);
        }

        public void Dispose()
        {
            try
            {
                // Only pending reads are cancelled; the socket and stream are left as they are,
                // and an error from Cancel is logged.
                _ctsReadSocket.Cancel();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        void CloseSocket()
        {
            _socket?.Close();
        }
    }
}
