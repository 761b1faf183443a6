// Stand-in for the Extreme.Net fork's Socks4ProxyClient: a SOCKS4 proxy; the destination is
// resolved here to its IPv4 address, and the user name goes as the user id.
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Extreme.Net
{
    public class Socks4ProxyClient : ProxyClient
    {
        public Socks4ProxyClient(string host, int port) : base(host, port, null, null)
        {
        }

        protected override void SendCommand(NetworkStream stream, string destinationHost, int destinationPort)
        {
            IPAddress address = Dns.GetHostAddresses(destinationHost).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            byte[] user = Encoding.ASCII.GetBytes(Username ?? string.Empty);
            byte[] command = new byte[9 + user.Length];
            command[0] = 4;
            command[1] = 1;
            command[2] = (byte)(destinationPort >> 8);
            command[3] = (byte)destinationPort;
            address.GetAddressBytes().CopyTo(command, 4);
            user.CopyTo(command, 8);
            stream.Write(command, 0, command.Length);
            byte[] reply = ReadExactly(stream, 8);
            if (reply[1] != 90)
                throw new IOException("The SOCKS4 proxy refused the connection (code " + reply[1] + ").");
        }
    }
}
