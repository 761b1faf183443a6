// Stand-in for the Extreme.Net fork's ProxyClient: the proxy that a ProxyHandler sends through.
using System;
using System.Net;

namespace Extreme.Net
{
    public abstract class ProxyClient : IWebProxy
    {
        protected ProxyClient(string host, int port, string username, string password)
        {
            Host = host;
            Port = port;
            Credentials = string.IsNullOrEmpty(username) ? null : new NetworkCredential(username, password);
        }

        public string Host { get; }

        public int Port { get; }

        public ICredentials Credentials { get; set; }

        public Uri GetProxy(Uri destination)
        {
            return IsBypassed(destination) ? destination : new Uri("http://" + Host + ":" + Port);
        }

        public virtual bool IsBypassed(Uri host)
        {
            return false;
        }
    }
}
