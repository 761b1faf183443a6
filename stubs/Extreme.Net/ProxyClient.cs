// Stand-in for the Extreme.Net fork's ProxyClient: the proxy that a ProxyHandler sends through.
// CreateConnection opens a connection through it to a destination, which each kind of proxy
// negotiates in SendCommand.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Extreme.Net
{
    public abstract class ProxyClient : IWebProxy
    {
        private readonly string _host;
        private readonly int _port;

        protected ProxyClient(string host, int port, string username, string password)
        {
            _host = host;
            _port = port;
            Username = username;
            Password = password;
            Credentials = string.IsNullOrEmpty(username) ? null : new NetworkCredential(username, password);
        }

        public ICredentials Credentials { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public int ConnectTimeout { get; set; }

        public int ReadWriteTimeout { get; set; }

        public Uri GetProxy(Uri destination)
        {
            return IsBypassed(destination) ? destination : new Uri("http://" + _host + ":" + _port);
        }

        public virtual bool IsBypassed(Uri host)
        {
            return false;
        }

        public TcpClient CreateConnection(string destinationHost, int destinationPort)
        {
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult connecting = client.BeginConnect(_host, _port, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout > 0 ? ConnectTimeout : Timeout.Infinite))
                    throw new IOException("Timed out connecting to the proxy " + _host + ":" + _port + ".");
                client.EndConnect(connecting);
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = stream.WriteTimeout = ReadWriteTimeout > 0 ? ReadWriteTimeout : Timeout.Infinite;
                SendCommand(stream, destinationHost, destinationPort);
                return client;
            }
            catch
            {
                client.Close();
                throw;
            }
        }

        protected virtual void SendCommand(NetworkStream stream, string destinationHost, int destinationPort)
        {
        }

        internal static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int offset = 0, read; offset < count; offset += read)
            {
                read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                    throw new IOException("The connection was closed.");
            }
            return buffer;
        }

        internal static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b == -1)
                    throw new IOException("The connection was closed.");
                line.Append((char)b);
            }
            return line.ToString().TrimEnd('\r');
        }
    }
}
