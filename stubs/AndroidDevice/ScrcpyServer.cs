// Stand-in for the screen server jar that ScrCpyLib runs on the device through
// "adb shell CLASSPATH=... app_process / com.genymobile.scrcpy.Server <version> key=value...".
// It prints the lines the library waits for, takes the first connection that reaches the
// "scrcpy" abstract socket as the video socket (it encodes no video: the socket stays silent) and
// the next as the control socket, whose messages it decodes, records on the device and answers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AndroidDevice
{
    class ScrcpyServer
    {
        private const string SOCKET_NAME = "scrcpy";
        private readonly VirtualDevice _device;
        private readonly Dictionary<string, string> _options;

        public ScrcpyServer(VirtualDevice device, IEnumerable<string> options)
        {
            _device = device;
            _options = options.Select(o => o.Split(new[] { '=' }, 2)).Where(o => o.Length == 2).ToDictionary(o => o[0], o => o[1]);
        }

        public int Run(Action<string> output, CancellationToken token)
        {
            var screen = VideoSize();
            output($"INFO: VideoSize {screen.Width}x{screen.Height}");
            TcpClient video = null;
            TcpClient control = null;
            try
            {
                var sockets = _device.ListenAbstract(SOCKET_NAME);
                output("INFO: VideoSocket. Ready to accept");
                video = sockets.Take(token);
                output("INFO: ControlSocket. Ready to connect");
                control = sockets.Take(token);
                using (token.Register(control.Close))
                    ReadControl(control.GetStream());
                return 0;
            }
            catch (OperationCanceledException)
            {
                return 0;
            }
            catch (Exception e)
            {
                output("ERROR: Exception on thread Thread[main,5,main]");
                output(e.Message);
                return 1;
            }
            finally
            {
                _device.CloseAbstract(SOCKET_NAME);
                video?.Close();
                control?.Close();
            }
        }

        /// <summary>
        /// The screen scaled down so that its longer side fits max_size, both sides multiples of 8.
        /// </summary>
        Size VideoSize()
        {
            var size = _device.ScreenSize;
            var longer = Math.Max(size.Width, size.Height);
            if (!_options.TryGetValue("max_size", out var value) || !int.TryParse(value, out var maxSize) || maxSize <= 0 || longer <= maxSize)
                return size;
            return new Size(size.Width * maxSize / longer & ~7, size.Height * maxSize / longer & ~7);
        }

        void ReadControl(Stream stream)
        {
            int type;
            while ((type = stream.ReadByte()) >= 0)
            {
                switch (type)
                {
                    case 0:
                        Record($"INJECT_KEYCODE action={Read(stream, 1)[0]} keycode={Int(stream)} repeat={Int(stream)} metastate={Int(stream)}");
                        break;
                    case 1:
                        Echo(stream, "INJECT_TEXT", Text(stream));
                        break;
                    case 18:
                        Echo(stream, "INJECT_TEXT_INTENT", Text(stream));
                        break;
                    case 19:
                        Record("REMOVE_TASK " + Text(stream));
                        break;
                    case 2:
                        var action = Read(stream, 1)[0];
                        var pointer = ((ulong)Int(stream) << 32) | Int(stream);
                        Record($"INJECT_TOUCH_EVENT action={action} pointer={pointer} {Point(stream)} screen={Short(stream)}x{Short(stream)} pressure={Short(stream)} action_button={Int(stream)} buttons={Int(stream)}");
                        break;
                    case 4:
                        Record("BACK_OR_SCREEN_ON");
                        break;
                    case 5:
                        Record("EXPAND_NOTIFICATION_PANEL");
                        break;
                    case 7:
                        Record("COLLAPSE_PANELS");
                        break;
                    case 11:
                        Record("ROTATE_DEVICE");
                        break;
                    case 8:
                        Record($"GET_CLIPBOARD copy_key={Read(stream, 1)[0]}");
                        Reply(stream, _device.Clipboard);
                        break;
                    case 9:
                        var sequence = ((ulong)Int(stream) << 32) | Int(stream);
                        var paste = Read(stream, 1)[0];
                        var text = Text(stream);
                        _device.Clipboard = text;
                        Echo(stream, $"SET_CLIPBOARD sequence={sequence} paste={paste}", text);
                        break;
                    case 20:
                        Swipe(stream, "INJECT_SWIPE_EVENT", 2, false);
                        break;
                    case 21:
                        Swipe(stream, "INJECT_LONG_SWIPE_EVENT", 2, true);
                        break;
                    case 22:
                        Swipe(stream, "INJECT_SWIPE_CURVED_EVENT", 3, false);
                        break;
                    case 23:
                        Swipe(stream, "INJECT_LONG_SWIPE_CURVED_EVENT", 3, true);
                        break;
                    case 24:
                        Swipe(stream, "INJECT_TWO_FINGER_EVENT", 4, false);
                        break;
                    case 25:
                        Record("GET_NOTIFICATION");
                        Reply(stream, _device.Notification);
                        break;
                    case 26:
                        Record("GET_APPLICATION_INFO");
                        Reply(stream, _device.ApplicationInfo);
                        break;
                    case 27:
                        Record("QUIT");
                        return;
                    default:
                        // The length of an unknown message is unknown too: the stream can't go on.
                        Record("UNKNOWN " + type);
                        return;
                }
            }
        }

        void Swipe(Stream stream, string name, int points, bool tap)
        {
            var line = name;
            for (int i = 0; i < points; i++)
                line += " " + Point(stream);
            line += " duration=" + Int(stream);
            if (tap)
                line += " tap=" + Int(stream);
            Record(line);
            Reply(stream, "true");
        }

        void Echo(Stream stream, string name, string text)
        {
            Record(name + " " + text);
            Reply(stream, text);
        }

        void Record(string message)
        {
            _device.RecordControlMessage(message);
        }

        static void Reply(Stream stream, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        static string Point(Stream stream)
        {
            return Int(stream) + "," + Int(stream);
        }

        static string Text(Stream stream)
        {
            return Encoding.UTF8.GetString(Read(stream, (int)Int(stream)));
        }

        static uint Int(Stream stream)
        {
            var b = Read(stream, 4);
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }

        static ushort Short(Stream stream)
        {
            var b = Read(stream, 2);
            return (ushort)(b[0] << 8 | b[1]);
        }

        static byte[] Read(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    throw new EndOfStreamException();
            return buffer;
        }
    }
}
