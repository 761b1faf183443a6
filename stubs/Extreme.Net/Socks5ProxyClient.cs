// Stand-in for the Extreme.Net fork's Socks5ProxyClient: a SOCKS5 proxy, with user name and
// password authentication when a user name is given; a host name is left to the proxy to resolve.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Extreme.Net
{
    public class Socks5ProxyClient : ProxyClient
    {
        public Socks5ProxyClient(string host, int port) : base(host, port, null, null)
        {
        }

        protected override void SendCommand(NetworkStream stream, string destinationHost, int destinationPort)
        {
            bool login = !string.IsNullOrEmpty(Username);
            byte[] greeting = login ? new byte[] { 5, 2, 0, 2 } : new byte[] { 5, 1, 0 };
            stream.Write(greeting, 0, greeting.Length);
            byte method = ReadExactly(stream, 2)[1];
            if (login && method == 2)
            {
                byte[] user = Encoding.UTF8.GetBytes(Username);
                byte[] password = Encoding.UTF8.GetBytes(Password ?? string.Empty);
                List<byte> auth = new List<byte> { 1, (byte)user.Length };
                auth.AddRange(user);
                auth.Add((byte)password.Length);
                auth.AddRange(password);
                stream.Write(auth.ToArray(), 0, auth.Count);
                if (ReadExactly(stream, 2)[1] != 0)
                    throw new IOException("The SOCKS5 proxy refused the user name and password.");
            }
            else if (method != 0)
            {
                throw new IOException("The SOCKS5 proxy accepts none of the offered authentication methods.");
            }

            List<byte> command = new List<byte> { 5, 1, 0 };
            string host = destinationHost.Trim('[', ']');
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
            {
                command.Add((byte)(address.AddressFamily == AddressFamily.InterNetworkV6 ? 4 : 1));
                command.AddRange(address.GetAddressBytes());
            }
            else
            {
                byte[] name = Encoding.ASCII.GetBytes(host);
                command.Add(3);
                command.Add((byte)name.Length);
                command.AddRange(name);
            }
            command.Add((byte)(destinationPort >> 8));
            command.Add((byte)destinationPort);
            stream.Write(command.ToArray(), 0, command.Count);
            byte[] reply = ReadExactly(stream, 4);
            if (reply[1] != 0)
                throw new IOException("The SOCKS5 proxy refused the connection (code " + reply[1] + ").");
            int length = reply[3] == 1 ? 4 : reply[3] == 4 ? 16 : ReadExactly(stream, 1)[0];
            ReadExactly(stream, length + 2);
        }
    }
}
