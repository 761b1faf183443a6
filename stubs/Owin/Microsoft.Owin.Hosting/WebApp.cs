// Stand-in for Microsoft.Owin.Hosting's WebApp: starts an HttpListener host on the given address
// (e.g. http://127.0.0.1:9000/) and serves it through the pipeline that the startup builds.
// Disposing the result stops the host.
using System;
using Owin;

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        public static IDisposable Start(string url, Action<IAppBuilder> startup)
        {
            var host = new ListenerHost();
            startup(host);
            host.Start(url);
            return host;
        }
    }
}
