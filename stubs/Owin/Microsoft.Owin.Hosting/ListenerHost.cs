// Part of the stand-in for OWIN's HttpListener host: turns each HttpListener request into an
// HttpRequestMessage, sends it through the pipeline and writes the answer back. A response marked
// chunked (a server-sent event stream) is written as it comes; others are buffered first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Owin;

namespace Microsoft.Owin.Hosting
{
    internal sealed class ListenerHost : IAppBuilder, IDisposable
    {
        private readonly List<DelegatingHandler> _handlers = new List<DelegatingHandler>();
        private readonly HttpListener _listener = new HttpListener();
        private readonly CancellationTokenSource _stopping = new CancellationTokenSource();
        private HttpServer _server;
        private HttpMessageInvoker _invoker;

        public IAppBuilder Use(object middleware, params object[] args)
        {
            if (middleware is HttpServer server)
                _server = server;
            else
                _handlers.Add((DelegatingHandler)middleware);
            return this;
        }

        public void Start(string url)
        {
            _invoker = new HttpMessageInvoker(HttpClientFactory.CreatePipeline(_server, _handlers));
            _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            _listener.Start();
            Task.Run(AcceptAsync);
        }

        private async Task AcceptAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => ServeAsync(context));
            }
        }

        private async Task ServeAsync(HttpListenerContext context)
        {
            try
            {
                var request = new HttpRequestMessage(new HttpMethod(context.Request.HttpMethod), context.Request.Url);
                request.Content = new StreamContent(context.Request.InputStream);
                foreach (string name in context.Request.Headers)
                {
                    var values = context.Request.Headers.GetValues(name);
                    if (!request.Headers.TryAddWithoutValidation(name, values))
                        request.Content.Headers.TryAddWithoutValidation(name, values);
                }

                using (var response = await _invoker.SendAsync(request, _stopping.Token))
                {
                    context.Response.StatusCode = (int)response.StatusCode;
                    foreach (var header in response.Headers.Where(h => h.Key != "Transfer-Encoding"))
                        context.Response.Headers.Add(header.Key, string.Join(", ", header.Value));
                    if (response.Content != null)
                    {
                        if (response.Headers.TransferEncodingChunked == true)
                            context.Response.SendChunked = true;
                        else
                            await response.Content.LoadIntoBufferAsync();
                        foreach (var header in response.Content.Headers.Where(h => h.Key != "Content-Length"))
                            context.Response.Headers.Add(header.Key, string.Join(", ", header.Value));
                        if (!context.Response.SendChunked)
                            context.Response.ContentLength64 = response.Content.Headers.ContentLength ?? 0;
                        await response.Content.CopyToAsync(context.Response.OutputStream);
                    }
                }
                context.Response.Close();
            }
            catch (Exception)
            {
                context.Response.Abort();
            }
        }

        public void Dispose()
        {
            _stopping.Cancel();
            _listener.Close();
            _invoker?.Dispose();
        }
    }
}
