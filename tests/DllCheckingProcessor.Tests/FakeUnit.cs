using System.Text;
using DllCheckingProcessor.Checking;

namespace DllCheckingProcessor.Tests
{
    /// <summary>
    /// Plays 018's checking unit: fills a request with the answer that came back through the proxy.
    /// </summary>
    internal static class FakeUnit
    {
        public const string HostIp = "203.0.113.7";

        public static void Reply(CurlWrapper request, string body, int code = 200)
        {
            request.ReturnCode = code;
            request.ResultBytes.AddRange(Encoding.UTF8.GetBytes(body));
        }

        /// <summary>
        /// An echo page: the addresses the request came from and the markers it carried.
        /// </summary>
        public static string Echo(CurlWrapper request, params string[] ips)
        {
            return "REMOTE_ADDR=" + string.Join(",", ips) + "\nHTTP_REFERER=" + request.Referer + "\nHTTP_COOKIE=" + request.Cookie + "\nPOST=" + request.POST;
        }
    }
}
