using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Global;
using Global.Browser;
using CyneRex.InterfacesLibrary.Enums.Http;
using Global.SettingsManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HttpExecutor.Tests
{
    public class EngineTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "hx-" + Guid.NewGuid().ToString("N"));

        public EngineTests()
        {
            SettingsLocationManager.Instance.Init(_folder);
            GlobalSettings.Init(true);
        }

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        private static IResourceExecutor Engine(string name)
        {
            return name == "Chilkat" ? (IResourceExecutor)ResourceExecutorChilkat.Instance : ResourceExecutorDaltaNor.Instance;
        }

        internal static ParseData Request(string url, ResponceType responce)
        {
            return new ParseData { TargetAddress = url, Responce = responce, Timeout = 10000, IgnoreObserverEvents = true, ThreadId = Environment.CurrentManagedThreadId };
        }

        [Theory]
        [InlineData("Chilkat")]
        [InlineData("DaltaNor")]
        public void Get_SendsCookiesRefererAndHeaders_ReturnsHeaderBodyAndNewCookies(string engine)
        {
            using (var server = new TestServer(r => TestServer.Response("200 OK", "Set-Cookie: sid=abc; Path=/\r\nContent-Type: text/plain; charset=utf-8\r\n", "hello")))
            {
                var data = Request(server.Url + "/page?q=1", ResponceType.ByteArray);
                data.UserAgent = "TestAgent/1.0";
                data.Referer = "http://127.0.0.1/from";
                data.Headers = new[] { "X-Test: 42" };
                data.NeedReturnResultBytes = data.NeedReturnResultCookie = true;
                data.CookieContainer = new Global.Browser.CookieContainer();
                data.CookieContainer.Add(new Uri(server.Url), new Cookie("a", "1"));

                Engine(engine).DownloadDirectly(data, out var result, out var bytes, out var code, out var expired, out var cookie, out var error);

                Assert.True(string.IsNullOrEmpty(error), error);
                Assert.Equal(200, code);
                Assert.False(expired);
                Assert.StartsWith("HTTP/1.1 200 OK", result);
                Assert.EndsWith("\nhello", result);
                Assert.Equal("hello", Encoding.UTF8.GetString(bytes));
                Assert.Equal("sid=abc", cookie);
                Assert.Contains("sid=abc", data.CookieContainer.GetCookieHeader(new Uri(server.Url)));
                var request = server.Requests.Single();
                Assert.StartsWith("GET /page?q=1 HTTP/1.1", request);
                foreach (var line in new[] { "Cookie: a=1", "Referer: http://127.0.0.1/from", "X-Test: 42", "User-Agent: TestAgent/1.0" })
                    Assert.Contains("\r\n" + line + "\r\n", request);
            }
        }

        [Theory]
        [InlineData("Chilkat")]
        [InlineData("DaltaNor")]
        public void Post_ThroughProxy_SavesBodyToFile(string engine)
        {
            using (var target = new TestServer(r => TestServer.Response("500 Not Via Proxy", "", "")))
            using (var proxy = new TestServer(r => r.Contains("Proxy-Authorization: Basic dXNlcjpwYXNz")
                ? TestServer.Response("200 OK", "", "saved")
                : TestServer.Response("407 Proxy Authentication Required", "Proxy-Authenticate: Basic realm=\"test\"\r\n", "")))
            {
                var data = Request(target.Url + "/files/report", ResponceType.PathToFile);
                data.PostData = "a=1&b=2";
                data.Headers = new[] { "Content-Type: application/x-www-form-urlencoded" };
                data.ProxyAddress = "127.0.0.1";
                data.ProxyPort = proxy.Port;
                data.ProxyLogin = "user";
                data.ProxyPassword = "pass";
                data.DownloadsPath = Path.Combine(_folder, "downloads");

                Engine(engine).DownloadDirectly(data, out var result, out _, out var code, out _, out _, out var error);

                Assert.True(string.IsNullOrEmpty(error), error);
                Assert.Equal(200, code);
                Assert.Empty(target.Requests);
                var request = proxy.Requests.Last();
                Assert.StartsWith("POST " + target.Url + "/files/report HTTP/1.1", request);
                Assert.Contains("\r\nContent-Type: application/x-www-form-urlencoded\r\n", request);
                Assert.EndsWith("\r\n\r\na=1&b=2", request);
                Assert.Equal("saved", File.ReadAllText(result));
                Assert.Equal(new[] { "report" }, Directory.GetFiles(data.DownloadsPath).Select(Path.GetFileName).ToArray());
            }
        }

        [Theory]
        [InlineData("Chilkat")]
        [InlineData("DaltaNor")]
        public void SilentServer_AbortedAfterTimeout_ReportsExpired(string engine)
        {
            using (var server = new TestServer(r => null))
            {
                var data = Request(server.Url + "/slow", ResponceType.ByteArray);
                data.Timeout = 300;
                string result = null;
                byte[] bytes = null;
                int code = -1;
                bool expired = false;

                Assert.True(Task.Run(() => Engine(engine).DownloadDirectly(data, out result, out bytes, out code, out expired, out _, out _, needThread: true)).Wait(5000));

                Assert.True(expired);
                Assert.Equal(string.Empty, result);
                Assert.Null(bytes);
                Assert.Equal(0, code);
            }
        }

        [Theory]
        [InlineData("Chilkat")]
        [InlineData("DaltaNor")]
        public void RefusedConnection_ReturnsErrorAndEmptyResult(string engine)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var data = Request("http://127.0.0.1:" + port + "/", ResponceType.UnicodeString);

            Engine(engine).DownloadDirectly(data, out var result, out var bytes, out var code, out var expired, out var cookie, out var error);

            Assert.False(string.IsNullOrEmpty(error));
            Assert.False(expired);
            Assert.Equal(string.Empty, result);
            Assert.Equal(string.Empty, cookie);
            Assert.Equal(0, code);
        }
    }
}
