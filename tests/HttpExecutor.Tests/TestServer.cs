using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace HttpExecutor.Tests
{
    /// <summary>
    /// HTTP server on 127.0.0.1 that records each request (head and body as text) and answers
    /// with what respond returns for it; null keeps the connection silent until Dispose.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Func<string, string> _respond;
        private readonly ManualResetEventSlim _stopped = new ManualResetEventSlim();
        public readonly List<string> Requests = new List<string>();

        public TestServer(Func<string, string> respond)
        {
            _respond = respond;
            _listener.Start();
            Task.Run(Serve);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public string Url => "http://127.0.0.1:" + Port;

        public static string Response(string status, string headers, string body)
        {
            return "HTTP/1.1 " + status + "\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n" + headers + "\r\n" + body;
        }

        private async Task Serve()
        {
            while (!_stopped.IsSet)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(client));
            }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var received = new List<byte>();
                var buffer = new byte[8192];
                int headEnd, length = 0;
                while ((headEnd = Encoding.ASCII.GetString(received.ToArray()).IndexOf("\r\n\r\n", StringComparison.Ordinal)) < 0 || received.Count < headEnd + 4 + length)
                {
                    var read = stream.Read(buffer, 0, buffer.Length);
                    if (read == 0)
                        return;
                    received.AddRange(new ArraySegment<byte>(buffer, 0, read));
                    var head = Encoding.ASCII.GetString(received.ToArray());
                    var index = head.IndexOf("\r\nContent-Length:", StringComparison.OrdinalIgnoreCase);
                    if (index >= 0)
                        length = int.Parse(head.Substring(index + 17, head.IndexOf('\r', index + 2) - index - 17).Trim());
                }
                var request = Encoding.UTF8.GetString(received.ToArray());
                lock (Requests)
                    Requests.Add(request);
                var response = _respond(request);
                if (response == null)
                {
                    _stopped.Wait();
                    return;
                }
                var bytes = Encoding.UTF8.GetBytes(response);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public void Dispose()
        {
            _stopped.Set();
            _listener.Stop();
        }
    }
}
