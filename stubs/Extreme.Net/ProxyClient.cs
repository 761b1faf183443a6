// Stand-in for the Extreme.Net fork's ProxyClient: the proxy that a ProxyHandler sends through.
using System;
using System.Net;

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
            Credentials = string.IsNullOrEmpty(username) ? null : new NetworkCredential(username, password);
        }

        public ICredentials Credentials { get; set; }

        public Uri GetProxy(Uri destination)
        {
            return IsBypassed(destination) ? destination : new Uri("http://" + _host + ":" + _port);
        }

        public virtual bool IsBypassed(Uri host)
        {
            return false;
        }
    }
}
