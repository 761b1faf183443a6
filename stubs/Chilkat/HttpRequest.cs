// Stand-in for Chilkat's HTTP request (Chilkat.HttpRequest): verb, path, headers and body that
// Chilkat.Http.SynchronousRequest sends.
using System.Collections.Generic;
using System.Text;

namespace Chilkat
{
    public class HttpRequest
    {
        internal readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();

        internal byte[] Body;

        public string HttpVerb { get; set; } = "GET";

        /// <summary>
        /// Path and query of the request, e.g. "/a/b?c=1".
        /// </summary>
        public string Path { get; set; } = "/";

        public void AddHeader(string name, string value)
        {
            Headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public bool LoadBodyFromString(string bodyStr, string charset)
        {
            Body = Encoding.GetEncoding(charset).GetBytes(bodyStr);
            return true;
        }
    }
}
