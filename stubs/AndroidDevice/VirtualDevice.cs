// Stand-in for an Android device or emulator, reached as the adb serial "127.0.0.1:<port>": it
// answers the adb commands that this folder's adb.exe hands on (shell, forward, push), keeps the
// pushed files under a temporary folder, holds the forwards, runs the screen server
// (ScrcpyServer) and shows its screen as an MJPEG stream (ScreenStream). It listens on 127.0.0.1
// only; Dispose stops it and everything it started.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AndroidDevice
{
    public class VirtualDevice : IDisposable
    {
        internal const byte EXIT = 0;
        internal const byte OUT = 1;
        internal const byte ERR = 2;

        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Dictionary<int, KeyValuePair<string, TcpListener>> _forwards = new Dictionary<int, KeyValuePair<string, TcpListener>>();
        private readonly Dictionary<string, BlockingCollection<TcpClient>> _abstractSockets = new Dictionary<string, BlockingCollection<TcpClient>>();
        private readonly List<string> _controlMessages = new List<string>();
        private readonly List<string> _serverCommands = new List<string>();
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private ScreenStream _screenStream;

        public VirtualDevice(Size screenSize)
        {
            ScreenSize = screenSize;
            Root = Path.Combine(Path.GetTempPath(), "android-device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
        }

        public Size ScreenSize { get; }

        /// <summary>
        /// The colour the whole screen shows.
        /// </summary>
        public Color ScreenColor { get; set; } = Color.RoyalBlue;

        public string Serial => "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>
        /// The device's file system.
        /// </summary>
        public string Root { get; }

        public string Clipboard { get; set; } = "";

        public string Notification { get; set; } = "";

        public string ApplicationInfo { get; set; } = "";

        /// <summary>
        /// Each control message the screen server received, decoded, in order.
        /// </summary>
        public string[] ControlMessages
        {
            get { lock (_controlMessages) return _controlMessages.ToArray(); }
        }

        /// <summary>
        /// The shell command of each screen server started.
        /// </summary>
        public string[] ServerCommands
        {
            get { lock (_serverCommands) return _serverCommands.ToArray(); }
        }

        public string[] Forwards
        {
            get { lock (_forwards) return _forwards.Select(f => $"{Serial} tcp:{f.Key} localabstract:{f.Value.Key}").ToArray(); }
        }

        public void Start()
        {
            _listener.Start();
            Background(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = _listener.AcceptTcpClient();
                        Background(() => Serve(client));
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Starts the MJPEG stream of the screen and returns its port.
        /// </summary>
        public int StartScreenStream()
        {
            _screenStream = new ScreenStream(this, _cts.Token);
            return _screenStream.Port;
        }

        public string LocalPath(string devicePath)
        {
            return Path.Combine(Root, devicePath.TrimStart('/'));
        }

        /// <summary>
        /// Runs a blocking loop on its own thread, so that the thread pool stays free for the code
        /// under test.
        /// </summary>
        internal static void Background(Action action)
        {
            new Thread(() => action()) { IsBackground = true }.Start();
        }

        internal void RecordControlMessage(string message)
        {
            lock (_controlMessages)
                _controlMessages.Add(message);
        }

        /// <summary>
        /// Opens the abstract socket name; connections forwarded to it queue up until taken.
        /// </summary>
        internal BlockingCollection<TcpClient> ListenAbstract(string name)
        {
            lock (_abstractSockets)
            {
                if (_abstractSockets.ContainsKey(name))
                    throw new IOException("Address already in use");
                return _abstractSockets[name] = new BlockingCollection<TcpClient>();
            }
        }

        internal void CloseAbstract(string name)
        {
            lock (_abstractSockets)
            {
                if (_abstractSockets.TryGetValue(name, out var queue))
                {
                    _abstractSockets.Remove(name);
                    foreach (var client in queue)
                        client.Close();
                }
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new BinaryReader(stream, Encoding.UTF8);
                var writer = new BinaryWriter(stream, Encoding.UTF8);
                Action<byte, string> write = (kind, line) =>
                {
                    lock (writer)
                    {
                        writer.Write(kind);
                        writer.Write(line);
                        writer.Flush();
                    }
                };
                try
                {
                    var args = new string[reader.ReadInt32()];
                    for (int i = 0; i < args.Length; i++)
                        args[i] = reader.ReadString();
                    var exitCode = Run(args, reader, line => write(OUT, line), line => write(ERR, line));
                    lock (writer)
                    {
                        writer.Write(EXIT);
                        writer.Write(exitCode);
                        writer.Flush();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        int Run(string[] args, BinaryReader reader, Action<string> output, Action<string> error)
        {
            switch (args[0])
            {
                case "shell":
                    return Shell(string.Join(" ", args.Skip(1)), reader.BaseStream, output, error);
                case "forward":
                    return Forward(args, output, error);
                case "push":
                    var data = reader.ReadBytes(reader.ReadInt32());
                    var path = LocalPath(args[2]);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllBytes(path, data);
                    output($"{args[1]}: 1 file pushed, 0 skipped.");
                    return 0;
                default:
                    error("adb: unknown command " + args[0]);
                    return 1;
            }
        }

        int Shell(string command, Stream adb, Action<string> output, Action<string> error)
        {
            var pipe = command.LastIndexOf(" | grep ", StringComparison.Ordinal);
            if (pipe >= 0)
            {
                var pattern = command.Substring(pipe + 8).Replace("-a ", "").Trim();
                var lines = new List<string>();
                Shell(command.Substring(0, pipe), adb, lines.Add, error);
                var found = lines.Where(l => l.Contains(pattern)).ToList();
                found.ForEach(output);
                return found.Count > 0 ? 0 : 1;
            }
            if (command.EndsWith(" 2>/dev/null"))
            {
                command = command.Substring(0, command.Length - 12);
                error = _ => { };
            }
            var words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 3 && words[0].StartsWith("CLASSPATH=") && words[1] == "app_process")
            {
                if (!File.Exists(LocalPath(words[0].Substring(10))) || words[3] != "com.genymobile.scrcpy.Server")
                {
                    error($"Error: Could not find class '{words[3]}'");
                    return 1;
                }
                lock (_serverCommands)
                    _serverCommands.Add(command);
                var cts = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
                // adb sends nothing more: the read ends when adb goes away, and so does the server.
                Background(() =>
                {
                    try
                    {
                        adb.Read(new byte[1], 0, 1);
                    }
                    catch (Exception)
                    {
                    }
                    cts.Cancel();
                });
                return new ScrcpyServer(this, words.Skip(5)).Run(output, cts.Token);
            }
            switch (words[0])
            {
                case "echo":
                    output(string.Join(" ", words.Skip(1)));
                    return 0;
                case "mkdir":
                    Directory.CreateDirectory(LocalPath(words.Last()));
                    return 0;
                case "cat":
                    if (!File.Exists(LocalPath(words[1])))
                    {
                        error($"cat: {words[1]}: No such file or directory");
                        return 1;
                    }
                    File.ReadAllLines(LocalPath(words[1])).ToList().ForEach(output);
                    return 0;
                case "netstat":
                    lock (_abstractSockets)
                        foreach (var name in _abstractSockets.Keys)
                            output("unix  2      [ ACC ]     STREAM     LISTENING     0 @" + name);
                    return 0;
                default:
                    error($"/system/bin/sh: {words[0]}: inaccessible or not found");
                    return 127;
            }
        }

        int Forward(string[] args, Action<string> output, Action<string> error)
        {
            if (args.Length > 1 && args[1] == "--list")
            {
                foreach (var line in Forwards)
                    output(line);
                return 0;
            }
            if (args.Length > 2 && args[1] == "--remove")
            {
                lock (_forwards)
                {
                    if (!_forwards.TryGetValue(int.Parse(args[2].Substring(4)), out var forward))
                    {
                        error($"adb: error: listener '{args[2]}' not found");
                        return 1;
                    }
                    forward.Value.Stop();
                    _forwards.Remove(int.Parse(args[2].Substring(4)));
                }
                return 0;
            }
            if (args.Length < 3 || !args[1].StartsWith("tcp:") || !args[2].StartsWith("localabstract:"))
            {
                error("adb: error: cannot parse forward: " + string.Join(" ", args.Skip(1)));
                return 1;
            }
            var port = int.Parse(args[1].Substring(4));
            var name = args[2].Substring(14);
            var listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                error("adb: error: cannot bind listener: " + e.Message);
                return 1;
            }
            lock (_forwards)
                _forwards[port] = new KeyValuePair<string, TcpListener>(name, listener);
            Background(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        BlockingCollection<TcpClient> queue;
                        lock (_abstractSockets)
                            _abstractSockets.TryGetValue(name, out queue);
                        // Nothing listens on the device side: adb closes the connection.
                        if (queue == null || !queue.TryAdd(client))
                            client.Close();
                    }
                }
                catch (Exception)
                {
                }
            });
            return 0;
        }

        public void Dispose()
        {
            _cts.Cancel();
            _listener.Stop();
            lock (_forwards)
            {
                foreach (var forward in _forwards.Values)
                    forward.Value.Stop();
                _forwards.Clear();
            }
            _screenStream?.Stop();
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
