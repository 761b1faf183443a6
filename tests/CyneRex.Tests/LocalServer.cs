using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CyneRex.Tests
{
    // An HTTP server on 127.0.0.1 that records each request and answers with the status and body
    // that the test gives.
    public sealed class LocalServer : IDisposable
    {
        public sealed class Request
        {
            public string Method, Path, ContentType, Authorization;
            public byte[] Body;
            public string Text => Encoding.UTF8.GetString(Body);
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<Request, Tuple<int, string>> _answer;

        public LocalServer(Func<Request, Tuple<int, string>> answer)
        {
            _answer = answer;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public BlockingCollection<Request> Requests { get; } = new BlockingCollection<Request>();

        public Request Next()
        {
            Request request;
            return Requests.TryTake(out request, 20000) ? request : null;
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                var request = new Request
                {
                    Method = context.Request.HttpMethod,
                    Path = context.Request.Url.AbsolutePath,
                    ContentType = context.Request.ContentType,
                    Authorization = context.Request.Headers["Authorization"],
                    Body = body.ToArray(),
                };
                var answer = _answer(request);
                Requests.Add(request);
                var bytes = Encoding.UTF8.GetBytes(answer.Item2);
                context.Response.StatusCode = answer.Item1;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
