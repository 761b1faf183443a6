// Stand-in for the Extreme.Net fork's NoProxyClient: requests go straight to the target.
using System;

namespace Extreme.Net
{
    public class NoProxyClient : ProxyClient
    {
        public NoProxyClient() : base(null, 0, null, null)
        {
        }

        public override bool IsBypassed(Uri host)
        {
            return true;
        }
    }
}
