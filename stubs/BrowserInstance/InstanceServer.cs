// Stand-in for the browser-instance server that hosts the instance forms (not in the repository).
// It listens on 127.0.0.1 at the instance port and answers the BaseService text commands of
// CyneRex.CommandCenter (an XML Message read as a BinaryReader string; reply: a success flag and a
// string), keeping the forms, started processes and proxy it is told about in memory.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace BrowserInstance
{
    public class InstanceServer : IDisposable
    {
        private readonly TcpListener _listener;

        private readonly List<TcpClient> _clients = new List<TcpClient>();

        private int _lastHandle;

        public InstanceServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public Dictionary<int, ServerForm> Forms { get; } = new Dictionary<int, ServerForm>();

        public HashSet<int> Processes { get; } = new HashSet<int>();

        public string Proxy { get; private set; }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients)
                    {
                        _clients.Add(client);
                    }

                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
                BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
                while (true)
                {
                    XElement message = XElement.Parse(reader.ReadString());
                    Dictionary<string, string> args = message.Elements("Param").ToDictionary(p => (string)p.Attribute("Key"), p => (string)p.Attribute("Value"));
                    bool ok = true;
                    string reply;
                    try
                    {
                        lock (Forms)
                        {
                            reply = Execute((string)message.Attribute("Command"), args);
                        }
                    }
                    catch (Exception ex)
                    {
                        ok = false;
                        reply = ex.Message;
                    }

                    writer.Write(ok);
                    writer.Write(reply);
                    writer.Flush();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
            }
            finally
            {
                client.Close();
            }
        }

        private string Execute(string command, Dictionary<string, string> args)
        {
            switch (command)
            {
                case "BaseService_TestConnection":
                    return bool.TrueString;
                case "BaseService_Count":
                    return Forms.Count.ToString(CultureInfo.InvariantCulture);
                case "BaseService_Contains":
                    return Forms.ContainsKey(Int(args, "port")).ToString();
                case "BaseService_CreateForm":
                    Forms[Int(args, "port")] = new ServerForm
                    {
                        Handle = ++_lastHandle,
                        FormHandle = ++_lastHandle,
                        Location = new Point(Int(args, "locationX"), Int(args, "locationY")),
                        Size = new Size(Int(args, "sizeWidth"), Int(args, "sizeHeight"))
                    };
                    return string.Empty;
                case "BaseService_ActivateForm":
                    foreach (ServerForm form in Forms.Values)
                    {
                        form.Active = false;
                    }

                    Form(args).Active = true;
                    return string.Empty;
                case "BaseService_CloseForm":
                    Form(args);
                    Forms.Remove(Int(args, "port"));
                    return string.Empty;
                case "BaseService_GetHandle":
                    return Form(args).Handle.ToString(CultureInfo.InvariantCulture);
                case "BaseService_GetServerFormHandle":
                    return Form(args).FormHandle.ToString(CultureInfo.InvariantCulture);
                case "BaseService_GetServerFormLocation":
                    return Form(args).Location.X + "," + Form(args).Location.Y;
                case "BaseService_GetInstanceSnapshot":
                    return Snapshot(Form(args));
                case "BaseService_ShowServerForm":
                    Show(Form(args), Int(args, "x"), Int(args, "y"));
                    return string.Empty;
                case "BaseService_ShowServerForms":
                    string[] ports = args["ports"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < ports.Length; i++)
                    {
                        Show(Forms[int.Parse(ports[i], CultureInfo.InvariantCulture)], Int(args, "x") + i * Int(args, "shiftX"), Int(args, "y") + i * Int(args, "shiftY"));
                    }

                    return string.Empty;
                case "BaseService_HideServerForm":
                    Form(args).Visible = false;
                    return string.Empty;
                case "BaseService_HideServerForms":
                    foreach (ServerForm form in Forms.Values)
                    {
                        form.Visible = false;
                    }

                    return string.Empty;
                case "BaseService_ProcessStarted":
                    foreach (string id in args["ids"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Processes.Add(int.Parse(id, CultureInfo.InvariantCulture));
                    }

                    return string.Empty;
                case "BaseService_ProcessStopped":
                    Processes.Remove(Int(args, "pid"));
                    return string.Empty;
                case "BaseServiceUIConfigurator_SetProxy":
                    Proxy = args["proxy"];
                    return string.Empty;
                default:
                    throw new NotSupportedException("Unknown command " + command);
            }
        }

        private static int Int(Dictionary<string, string> args, string key)
        {
            return int.Parse(args[key], CultureInfo.InvariantCulture);
        }

        private ServerForm Form(Dictionary<string, string> args)
        {
            ServerForm form;
            if (!Forms.TryGetValue(Int(args, "port"), out form))
            {
                throw new KeyNotFoundException("No form for port " + args["port"]);
            }

            return form;
        }

        private static void Show(ServerForm form, int x, int y)
        {
            form.Location = new Point(x, y);
            form.Visible = true;
        }

        private static string Snapshot(ServerForm form)
        {
            using (Bitmap bitmap = new Bitmap(form.Size.Width, form.Size.Height))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return form.Size.Width + "," + form.Size.Height + "\r\n" + Convert.ToBase64String(stream.ToArray());
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }
            }
        }
    }
}
