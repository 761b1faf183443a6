// Stand-in for Chilkat's HTTP client (Chilkat.Http), which is not served by any registry here:
// only the members that 015's engine calls, sending the request with .NET's HttpClient.
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.IO;

namespace Chilkat
{
    public class Http : IDisposable
    {
        private HttpClient _client;
        private string _clientProxy;

        public string ProxyDomain { get; set; }

        public int ProxyPort { get; set; }

        public string ProxyLogin { get; set; }

        public string ProxyPassword { get; set; }

        /// <summary>
        /// Interval of OnAbortCheck while a request runs; 0 raises none.
        /// </summary>
        public int HeartbeatMs { get; set; }

        /// <summary>
        /// When set, the response body goes to this file instead of the response object.
        /// </summary>
        public string StreamResponseBodyPath { get; set; }

        public string LastErrorText { get; private set; }

        public event EventHandler<AbortCheckEventArgs> OnAbortCheck;

        public event EventHandler<ProgressInfoEventArgs> OnProgressInfo;

        /// <summary>
        /// Sends the request to domain:port; null on failure or abort, with LastErrorText set.
        /// </summary>
        public HttpResponse SynchronousRequest(string domain, int port, bool ssl, HttpRequest req)
        {
            LastErrorText = string.Empty;
            var proxy = ProxyDomain + ":" + ProxyPort + ":" + ProxyLogin + ":" + ProxyPassword;
            if (_client == null || proxy != _clientProxy)
            {
                CloseAllConnections();
                var handler = new HttpClientHandler { UseCookies = false, UseProxy = !string.IsNullOrEmpty(ProxyDomain) };
                if (handler.UseProxy)
                    handler.Proxy = new HttpProxy(new Uri("http://" + ProxyDomain + ":" + ProxyPort), string.IsNullOrEmpty(ProxyLogin) ? null : new NetworkCredential(ProxyLogin, ProxyPassword));
                _client = new HttpClient(handler) { Timeout = Timeout.InfiniteTimeSpan };
                _clientProxy = proxy;
            }
            var message = new HttpRequestMessage(new HttpMethod(req.HttpVerb), (ssl ? "https://" : "http://") + domain + ":" + port + req.Path);
            if (req.Body != null)
                message.Content = new ByteArrayContent(req.Body);
            foreach (var header in req.Headers)
                if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value))
                    message.Content?.Headers.TryAddWithoutValidation(header.Key, header.Value);
            OnProgressInfo?.Invoke(this, new ProgressInfoEventArgs("HttpRequest", req.HttpVerb + " " + message.RequestUri));
            using (var cancel = new CancellationTokenSource())
            {
                var task = _client.SendAsync(message, cancel.Token);
                try
                {
                    while (!task.Wait(HeartbeatMs > 0 ? HeartbeatMs : Timeout.Infinite))
                    {
                        var args = new AbortCheckEventArgs();
                        OnAbortCheck?.Invoke(this, args);
                        if (args.Abort)
                        {
                            cancel.Cancel();
                            LastErrorText = "Aborted by application callback.";
                            return null;
                        }
                    }
                }
                catch (Exception exception)
                {
                    LastErrorText = exception.GetBaseException().Message;
                    return null;
                }
                using (var response = task.Result)
                {
                    var body = response.Content.ReadAsByteArrayAsync().Result;
                    if (!string.IsNullOrEmpty(StreamResponseBodyPath))
                    {
                        File.WriteAllBytes(StreamResponseBodyPath, body);
                        body = new byte[0];
                    }
                    var result = new HttpResponse(response, body);
                    OnProgressInfo?.Invoke(this, new ProgressInfoEventArgs("StatusLine", result.StatusLine));
                    return result;
                }
            }
        }

        /// <summary>
        /// This client keeps no cookies between requests, so there are none to clear.
        /// </summary>
        public void ClearInMemoryCookies()
        {
        }

        public void CloseAllConnections()
        {
            _client?.Dispose();
            _client = null;
        }

        public void Dispose()
        {
            CloseAllConnections();
        }

        /// <summary>
        /// The proxy for every address, loopback ones too.
        /// </summary>
        private sealed class HttpProxy : IWebProxy
        {
            private readonly Uri _address;

            public HttpProxy(Uri address, ICredentials credentials)
            {
                _address = address;
                Credentials = credentials;
            }

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                return _address;
            }

            public bool IsBypassed(Uri host)
            {
                return false;
            }
        }
    }
}
