// Stand-in for the Extreme.Net fork's ProxyHandler, which no registry serves: an HttpClient
// handler that sends through the given proxy client and leaves the Cookie header to the caller.
using System.Net.Http;

namespace Extreme.Net
{
    public class ProxyHandler : HttpClientHandler
    {
        public ProxyHandler(ProxyClient proxyClient)
        {
            UseCookies = false;
            UseProxy = !(proxyClient is NoProxyClient);
            Proxy = proxyClient;
        }
    }
}
