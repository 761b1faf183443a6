// Stand-in for the Extreme.Net fork's HttpProxyClient: an HTTP proxy, with Basic credentials
// when a user name is given; a connection through it is opened with CONNECT.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Extreme.Net
{
    public class HttpProxyClient : ProxyClient
    {
        public HttpProxyClient(string host, int port, string username, string password) : base(host, port, username, password)
        {
        }

        public HttpProxyClient(string host, int port) : base(host, port, null, null)
        {
        }

        protected override void SendCommand(NetworkStream stream, string destinationHost, int destinationPort)
        {
            string target = destinationHost + ":" + destinationPort;
            string command = "CONNECT " + target + " HTTP/1.1\r\nHost: " + target + "\r\n";
            if (!string.IsNullOrEmpty(Username))
                command += "Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password)) + "\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
            string status = ReadLine(stream);
            while (ReadLine(stream).Length > 0)
            {
            }
            string[] parts = status.Split(' ');
            if (parts.Length < 2 || parts[1] != "200")
                throw new IOException("The HTTP proxy refused the connection: " + status);
        }
    }
}
