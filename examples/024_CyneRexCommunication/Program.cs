using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using BrowserInstance;
using CyneRex.CommandCenter;
using CyneRex.Communication.BaseService;

namespace CommunicationExample
{
    internal static class Program
    {
        // CommunicationExample <instance port> <proxy> <form port>...: starts the stand-in instance on
        // 127.0.0.1:<instance port> and drives its forms through BaseServiceViaCommandCenter.
        private static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            int[] ports = args.Skip(2).Select(int.Parse).ToArray();
            using (var server = new InstanceServer(port))
            using (var service = new BaseServiceViaCommandCenter(port, ConnectionType.Tcp))
            {
                Console.WriteLine("TestConnection: {0}", service.TestConnection());
                foreach (int formPort in ports)
                {
                    service.CreateForm(formPort, Point.Empty, new Size(320, 240));
                }

                service.ShowServerForms(ports, 10, 20, 30, 40);
                service.ActivateForm(ports[0]);
                service.ProcessStarted(new[] { Process.GetCurrentProcess().Id });
                service.SetProxy(args[1]);
                Console.WriteLine("Count: {0}", service.Count());
                foreach (int formPort in ports)
                {
                    Size size;
                    byte[] snapshot = service.GetInstanceSnapshot(formPort, out size);
                    Console.WriteLine("Form {0}: handle {1}, form handle {2}, location {3}, snapshot {4} of {5} bytes", formPort, service.GetHandle(formPort), service.GetServerFormHandle(formPort), service.GetServerFormLocation(formPort), size, snapshot.Length);
                }

                service.HideServerForms();
                service.CloseForm(ports[0]);
                Console.WriteLine("Contains {0}: {1}; Count: {2}", ports[0], service.Contains(ports[0]), service.Count());
                Console.WriteLine("Instance: proxy {0}, processes {1}, visible forms {2}", server.Proxy, string.Join(",", server.Processes), server.Forms.Values.Count(f => f.Visible));
            }
        }
    }
}
