// Stand-in for the adb command line: "adb -s <serial> <command>" sends the command to the
// stand-in device (VirtualDevice) listening at the serial's address on 127.0.0.1 and prints what
// it answers, with the device's exit code.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace AndroidDevice
{
    static class Program
    {
        static int Main(string[] args)
        {
            var serial = Environment.GetEnvironmentVariable("ANDROID_SERIAL");
            if (args.Length > 1 && args[0] == "-s")
            {
                serial = args[1];
                args = args.Skip(2).ToArray();
            }
            if (args.Length == 0)
            {
                Console.Error.WriteLine("adb: usage: adb -s SERIAL COMMAND...");
                return 1;
            }
            var address = (serial ?? "").Split(':');
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(address[0], int.Parse(address[1]));
            }
            catch (Exception)
            {
                Console.Error.WriteLine($"adb: error: device '{serial}' not found");
                return 1;
            }
            using (client)
            {
                var stream = client.GetStream();
                var writer = new BinaryWriter(stream, Encoding.UTF8);
                var reader = new BinaryReader(stream, Encoding.UTF8);
                writer.Write(args.Length);
                foreach (var arg in args)
                    writer.Write(arg);
                if (args[0] == "push")
                {
                    if (args.Length < 3 || !File.Exists(args[1]))
                    {
                        Console.Error.WriteLine($"adb: error: cannot stat '{(args.Length > 1 ? args[1] : "")}': No such file or directory");
                        return 1;
                    }
                    var data = File.ReadAllBytes(args[1]);
                    writer.Write(data.Length);
                    writer.Write(data);
                }
                writer.Flush();
                try
                {
                    while (true)
                    {
                        switch (reader.ReadByte())
                        {
                            case VirtualDevice.OUT:
                                Console.Out.WriteLine(reader.ReadString());
                                break;
                            case VirtualDevice.ERR:
                                Console.Error.WriteLine(reader.ReadString());
                                break;
                            default:
                                return reader.ReadInt32();
                        }
                    }
                }
                catch (IOException)
                {
                    Console.Error.WriteLine("adb: error: device offline");
                    return 1;
                }
            }
        }
    }
}
