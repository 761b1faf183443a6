using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using CommonTypes;
using CyneRex.InterfacesLibrary;
using Global;
using Global.Browser;
using CyneRex.InterfacesLibrary.Enums.Http;
using Global.SettingsManager;
using Global.WcfHelpers;
using Xunit;

namespace HttpExecutor.Tests
{
    public class WorkerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "hxw-" + Guid.NewGuid().ToString("N"));

        public WorkerTests()
        {
            SettingsLocationManager.Instance.Init(_folder);
            GlobalSettings.Init(true);
        }

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The worker's own address and the switches of its start are hidden strings, so the test
        /// hosts the worker service at an address of its own and joins the two sides as
        /// StartWorker and the host's ConnectToWorker do.
        /// </summary>
        [Fact]
        public void HostDownload_RunsInWorker_ReturnsResultAndCookiesBothWays()
        {
            var workerAddress = "net.pipe://localhost/HttpExecutorTests_" + Process.GetCurrentProcess().Id;
            Assert.True(WcfHelper.CreateHost(out ServiceHost workerHost, new HostInfo
            {
                HostAdresses = new[] { new Uri(workerAddress) },
                HostType = typeof(HttpExecutorWorkerService),
                HostObj = HttpExecutorWorkerService.Instance,
                EndPointAdresses = new[] { "HttpExecutorWorker" },
                EndPointType = typeof(IHttpExecutorWorker),
                OverrideBufferSize = int.MaxValue
            }));
            using (var server = new TestServer(r => TestServer.Response("200 OK", "Set-Cookie: sid=abc; Path=/\r\n", "from worker")))
            try
            {
                var host = ResourceExecutor.Instance;
                var hostAddress = (string)typeof(ResourceExecutor).GetField("_address", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
                typeof(HttpExecutorWorkerService).GetMethod("ConnectToCallbackHost", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(HttpExecutorWorkerService.Instance, new object[] { hostAddress });
                host.ConnectToWorker(workerAddress + "/HttpExecutorWorker");

                var data = EngineTests.Request(server.Url + "/", ResponceType.ByteArray);
                data.NeedReturnResultCookie = true;
                data.CookieContainer = new Global.Browser.CookieContainer();
                data.CookieContainer.Add(new Uri(server.Url), new Cookie("a", "1"));

                host.DownloadDirectly(data, out var result, out _, out var code, out var expired, out var cookie, out var error);

                Assert.True(string.IsNullOrEmpty(error), error);
                Assert.Equal(200, code);
                Assert.EndsWith("\nfrom worker", result);
                Assert.Equal("sid=abc", cookie);
                Assert.Contains("\r\nCookie: a=1\r\n", server.Requests[0]);
                Assert.Equal("a=1; sid=abc", data.CookieContainer.GetCookieHeader(new Uri(server.Url)));
            }
            finally
            {
                workerHost.Abort();
            }
        }

        [Fact]
        public void ClosePool_DropsTheThreadsPooledConnections()
        {
            var data = EngineTests.Request("http://127.0.0.1:9/", ResponceType.ByteArray);
            data.UserAgent = "TestAgent/1.0";
            data.ThreadId = 777;
            var chilkat = HttpConnectionPoolChilkat.Instance;
            var daltaNor = HttpConnectionPoolDaltaNor.Instance;
            var first = chilkat.GetHttp(data);
            var firstZ = daltaNor.GetHttp(data);
            chilkat.ReturnHttp(first, data);
            daltaNor.ReturnHttp(firstZ, data);
            var again = chilkat.GetHttp(data);
            var againZ = daltaNor.GetHttp(data);
            Assert.Same(first, again);
            Assert.Same(firstZ, againZ);
            chilkat.ReturnHttp(again, data);
            daltaNor.ReturnHttp(againZ, data);

            HttpExecutorWorkerService.Instance.ClosePool(777);

            var next = chilkat.GetHttp(data);
            var nextZ = daltaNor.GetHttp(data);
            Assert.NotSame(first, next);
            Assert.NotSame(firstZ, nextZ);
            chilkat.ReturnHttp(next, data);
            daltaNor.ReturnHttp(nextZ, data);
        }

        [Fact]
        public void CmdParser_ReadsTheSwitchesOfTheHostsCommandLine()
        {
            var args = new[] { "--address=net.pipe://localhost/P_1/HttpExecutorHost", "--pid=12", "--idle", "--settings-path=\"/tmp/a b\"" };

            Assert.True(CmdParser.HasSwitch(args, "address"));
            Assert.False(CmdParser.HasSwitch(args, "id"));
            Assert.Equal("net.pipe://localhost/P_1/HttpExecutorHost", CmdParser.GetSwitchValue(args, "--address", null));
            Assert.Equal("12", CmdParser.GetSwitchValue(args, "pid", null));
            Assert.Equal("/tmp/a b", CmdParser.GetSwitchValue(args, "settings-path", null));
            Assert.Equal("none", CmdParser.GetSwitchValue(args, "idle", "none"));
        }
    }
}
