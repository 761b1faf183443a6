// Stand-in for the Extreme.Net fork's HttpProxyClient: an HTTP proxy, with Basic credentials
// when a user name is given.
namespace Extreme.Net
{
    public class HttpProxyClient : ProxyClient
    {
        public HttpProxyClient(string host, int port, string username, string password) : base(host, port, username, password)
        {
        }
    }
}
