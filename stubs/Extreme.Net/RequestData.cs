// Stand-in for the Extreme.Net fork's record of a ProxyHandler's last request: the cookies that
// its answers set, those of the redirects included.
using System.Collections.Generic;

namespace Extreme.Net
{
    public class RequestData
    {
        private readonly List<string> _newCookies = new List<string>();

        public IEnumerable<string> GetNewCookiesIncludingRedirects()
        {
            return _newCookies;
        }

        internal void AddNewCookie(string cookie)
        {
            _newCookies.Add(cookie);
        }
    }
}
