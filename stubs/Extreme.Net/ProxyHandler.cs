// Stand-in for the Extreme.Net fork's ProxyHandler, which no registry serves: an HttpClient
// handler that sends through the given proxy client and leaves the Cookie header to the caller.
// Made with timeouts, it speaks HTTP/1.1 itself over the connection that the proxy client opens
// (CONNECT, SOCKS4 or SOCKS5), follows redirects, keeps the cookies that the answers set and
// tells how long the answer took.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Extreme.Net
{
    public class ProxyHandler : HttpClientHandler
    {
        private readonly ProxyClient _proxyClient;
        private readonly TimeSpan _connectTimeout;
        private readonly TimeSpan _readTimeout;
        private readonly TimeSpan _writeTimeout;

        public ProxyHandler(ProxyClient proxyClient)
        {
            UseCookies = false;
            UseProxy = !(proxyClient is NoProxyClient);
            Proxy = proxyClient;
        }

        public ProxyHandler(ProxyClient proxyClient, TimeSpan connectTimeout, TimeSpan readTimeout, TimeSpan writeTimeout) : this(proxyClient)
        {
            _proxyClient = proxyClient;
            _connectTimeout = connectTimeout;
            _readTimeout = readTimeout;
            _writeTimeout = writeTimeout;
        }

        public event EventHandler<MyEventArgs> ReadingEnded;

        public RequestData LastRequestData { get; private set; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (_proxyClient == null)
                return base.SendAsync(request, cancellationToken);
            return Task.Run(() => Send(request, cancellationToken), cancellationToken);
        }

        private HttpResponseMessage Send(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            RequestData requestData = new RequestData();
            LastRequestData = requestData;
            Uri uri = request.RequestUri;
            HttpMethod method = request.Method;
            byte[] body = request.Content == null ? null : request.Content.ReadAsByteArrayAsync().Result;
            for (int redirects = 0; ; redirects++)
            {
                using (TcpClient client = _proxyClient.CreateConnection(uri.Host, uri.Port))
                using (cancellationToken.Register(client.Close))
                {
                    Stream stream = client.GetStream();
                    if (uri.Scheme == Uri.UriSchemeHttps)
                    {
                        stream.ReadTimeout = stream.WriteTimeout = ToMilliseconds(_connectTimeout);
                        SslStream ssl = new SslStream(stream);
                        ssl.AuthenticateAsClient(uri.Host);
                        stream = ssl;
                    }
                    stream.ReadTimeout = ToMilliseconds(_readTimeout);
                    stream.WriteTimeout = ToMilliseconds(_writeTimeout);

                    StringBuilder head = new StringBuilder();
                    head.Append(method.Method).Append(' ').Append(uri.PathAndQuery).Append(" HTTP/1.1\r\n");
                    head.Append("Host: ").Append(uri.Authority).Append("\r\n");
                    head.Append(request.Headers);
                    if (body != null)
                    {
                        foreach (KeyValuePair<string, IEnumerable<string>> header in request.Content.Headers.Where(h => h.Key != "Content-Length"))
                            head.Append(header.Key).Append(": ").Append(string.Join(", ", header.Value)).Append("\r\n");
                        head.Append("Content-Length: ").Append(body.Length).Append("\r\n");
                    }
                    head.Append("Connection: close\r\n\r\n");
                    byte[] bytes = Encoding.ASCII.GetBytes(head.ToString());
                    stream.Write(bytes, 0, bytes.Length);
                    if (body != null)
                        stream.Write(body, 0, body.Length);

                    Stopwatch watch = Stopwatch.StartNew();
                    string[] status = ProxyClient.ReadLine(stream).Split(new[] { ' ' }, 3);
                    TimeSpan firstPortion = watch.Elapsed;
                    List<KeyValuePair<string, string>> headers = ReadHeaders(stream);
                    while (status[1] == "100")
                    {
                        status = ProxyClient.ReadLine(stream).Split(new[] { ' ' }, 3);
                        headers = ReadHeaders(stream);
                    }
                    int code = int.Parse(status[1]);
                    byte[] content = ReadBody(stream, method, code, headers);
                    TimeSpan allData = watch.Elapsed;

                    foreach (KeyValuePair<string, string> header in headers.Where(h => h.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase)))
                        requestData.AddNewCookie(header.Value);

                    string location = headers.Where(h => h.Key.Equals("Location", StringComparison.OrdinalIgnoreCase)).Select(h => h.Value).FirstOrDefault();
                    if (AllowAutoRedirect && location != null && redirects < MaxAutomaticRedirections
                        && (code == 301 || code == 302 || code == 303 || code == 307 || code == 308))
                    {
                        uri = new Uri(uri, location);
                        if (code == 303 || method == HttpMethod.Post && code != 307 && code != 308)
                        {
                            method = HttpMethod.Get;
                            body = null;
                        }
                        continue;
                    }

                    HttpResponseMessage response = new HttpResponseMessage((HttpStatusCode)code);
                    response.ReasonPhrase = status.Length > 2 ? status[2] : string.Empty;
                    response.RequestMessage = request;
                    response.Content = new ByteArrayContent(content);
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        if (!response.Headers.TryAddWithoutValidation(header.Key, header.Value))
                            response.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                    ReadingEnded?.Invoke(this, new MyEventArgs(allData, firstPortion));
                    return response;
                }
            }
        }

        private static List<KeyValuePair<string, string>> ReadHeaders(Stream stream)
        {
            List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
            for (string line = ProxyClient.ReadLine(stream); line.Length > 0; line = ProxyClient.ReadLine(stream))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    headers.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
            }
            return headers;
        }

        private static byte[] ReadBody(Stream stream, HttpMethod method, int code, List<KeyValuePair<string, string>> headers)
        {
            MemoryStream body = new MemoryStream();
            if (method == HttpMethod.Head || code < 200 || code == 204 || code == 304)
                return body.ToArray();
            string transferEncoding = headers.Where(h => h.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase)).Select(h => h.Value).FirstOrDefault();
            string contentLength = headers.Where(h => h.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)).Select(h => h.Value).FirstOrDefault();
            if (transferEncoding != null && transferEncoding.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                int size;
                while ((size = Convert.ToInt32(ProxyClient.ReadLine(stream).Split(';')[0].Trim(), 16)) > 0)
                {
                    body.Write(ProxyClient.ReadExactly(stream, size), 0, size);
                    ProxyClient.ReadLine(stream);
                }
                ReadHeaders(stream);
            }
            else if (contentLength != null)
            {
                int length = int.Parse(contentLength);
                body.Write(ProxyClient.ReadExactly(stream, length), 0, length);
            }
            else
            {
                stream.CopyTo(body);
            }
            return body.ToArray();
        }

        private static int ToMilliseconds(TimeSpan timeout)
        {
            return timeout > TimeSpan.Zero ? (int)Math.Min(timeout.TotalMilliseconds, int.MaxValue) : Timeout.Infinite;
        }

        public class MyEventArgs : EventArgs
        {
            public MyEventArgs(TimeSpan? timeTakenToReceiveAllData, TimeSpan? timeTakenToReceiveFirstPortionOfData)
            {
                TimeTakenToReceiveAllData = timeTakenToReceiveAllData;
                TimeTakenToReceiveFirstPortionOfData = timeTakenToReceiveFirstPortionOfData;
            }

            public TimeSpan? TimeTakenToReceiveAllData { get; private set; }

            public TimeSpan? TimeTakenToReceiveFirstPortionOfData { get; private set; }
        }
    }
}
