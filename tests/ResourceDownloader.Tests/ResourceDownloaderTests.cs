using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using CommonTypes;
using CyneRex.InterfacesLibrary.Enums.Http;
using Global.Browser;
using Global.WcfHelpers;
using ResourceDownloader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResourceDownloader.Tests
{
    public class ResourceDownloaderTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "rd-" + Guid.NewGuid().ToString("N"));
        private readonly TcpListener _server = new TcpListener(IPAddress.Loopback, 0);
        private readonly ManualResetEventSlim _release = new ManualResetEventSlim();
        private readonly IResourceDownloadController _controller = new ResourceDownloadController();
        private int _received;

        public ResourceDownloaderTests()
        {
            Directory.CreateDirectory(_dir);
            _server.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _release.Set();
            _server.Stop();
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void Download_ResultNotReadyUntilServedThenTextBytesAndCode()
        {
            int index = _controller.Download(Data("/hold", true));
            WaitFor(() => _received == 1);
            string text = null;
            byte[] bytes = null;
            int code = 0;
            bool timeout = false;
            Assert.False(_controller.GetResult(index, ref text, ref bytes, ref code, ref timeout));
            _release.Set();
            Result(index, out text, out bytes, out code, out timeout);
            Assert.StartsWith("HTTP/1.1 200 OK\r\n", text);
            Assert.EndsWith("\r\n\r\nbody of /hold", text);
            Assert.Equal("body of /hold", Encoding.UTF8.GetString(bytes));
            Assert.Equal(200, code);
            Assert.False(timeout);
            Assert.True(_controller.GetResult(index, ref text, ref bytes, ref code, ref timeout));
            Assert.Equal(string.Empty, text);
        }

        [Fact]
        public void Download_ErrorStatusKeepsBody_TimeoutGivesEmptyResult()
        {
            var data = Data("/missing", false);
            data.Responce = ResponceType.RespObserve;
            Result(_controller.Download(data), out string text, out byte[] bytes, out int code, out bool timeout);
            Assert.Equal("none", text);
            Assert.Null(bytes);
            Assert.Equal(404, code);
            Assert.False(timeout);

            data = Data("/hold", true);
            data.Timeout = 300;
            Result(_controller.Download(data), out text, out bytes, out code, out timeout);
            Assert.Equal(string.Empty, text);
            Assert.Equal(0, code);
            Assert.True(timeout);
        }

        [Fact]
        public void SetThreadCount_RunsThatManyDownloadsAndTwentyMore()
        {
            _controller.SetThreadCount(2);
            var indexes = Enumerable.Range(0, 23).Select(i => _controller.Download(Data("/hold", false))).ToList();
            WaitFor(() => _received == 22);
            Thread.Sleep(500);
            Assert.Equal(22, _received);
            _release.Set();
            foreach (var index in indexes)
                Result(index, out string text, out byte[] bytes, out int code, out bool timeout);
            Assert.Equal(23, _received);
        }

        [Fact]
        public void SetFolder_RecreatesTrashFolderEmpty()
        {
            Assert.True(_controller.SetFolder(Path.Combine(_dir, "trash")));
            string trash = ResourceDownloadController.TrashFolder;
            File.WriteAllText(Path.Combine(trash, "old.tmp"), "x");
            Assert.True(_controller.SetFolder(Path.Combine(_dir, "trash")));
            Assert.Empty(Directory.GetFileSystemEntries(trash));
        }

        [Fact]
        public void ServedOverWcf_AnswersIsAliveAndReturnsRefResults()
        {
            const string adress = "net.pipe://localhost/ResourceDownloaderTests/Controller";
            Assert.True(WcfHelper.CreateHost(out ServiceHost host, out NetNamedPipeBinding binding, new HostInfo
            {
                HostAdresses = new[] { new Uri("net.pipe://localhost/ResourceDownloaderTests") },
                HostType = typeof(ResourceDownloadController),
                EndPointAdresses = new[] { "Controller" },
                EndPointType = typeof(IResourceDownloadController)
            }));
            try
            {
                Assert.True(WcfHelper.Ping<IResourceDownloadController>(adress, 5000));
                Assert.True(WcfHelper.CreateChannel(out WcfKeeper<IResourceDownloadController> keeper, new ChannelInfo { EndPointAdress = adress, ConnectTriesCount = 3 }));
                string text = "old";
                byte[] bytes = new byte[1];
                int code = 1;
                bool timeout = false;
                Assert.True(keeper.Service.GetResult(7, ref text, ref bytes, ref code, ref timeout));
                Assert.Equal(string.Empty, text);
                Assert.Null(bytes);
                Assert.Equal(0, code);
                keeper.Close();
            }
            finally
            {
                host.Abort();
            }
        }

        [Fact]
        public void Start_WithoutSettingsFolder_Returns()
        {
            var program = StartProgram();
            Assert.True(program.WaitForExit(30000));
            Assert.Equal(0, program.ExitCode);
        }

        [Fact]
        public void Start_PreparesTrashFolderAndEndsWhenParentHasExited()
        {
            var parent = Process.Start("sleep", "120");
            var program = StartProgram("-SettingsFolder", Path.Combine(_dir, "settings"), "0", parent.Id.ToString(), Path.Combine(_dir, "trash"));
            try
            {
                WaitFor(() => Directory.GetDirectories(_dir, "trash*").Any());
                Thread.Sleep(5000);
                Assert.False(program.HasExited);
                parent.Kill();
                parent.WaitForExit();
                Assert.True(program.WaitForExit(15000));
            }
            finally
            {
                foreach (var process in new[] { parent, program }.Where(p => !p.HasExited))
                {
                    process.Kill();
                    process.WaitForExit();
                }
            }
        }

        private static Process StartProgram(params string[] args)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ResourceDownloader.exe");
            return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false });
        }

        private ParseData Data(string path, bool needBytes)
        {
            return new ParseData
            {
                TargetAddress = "http://127.0.0.1:" + ((IPEndPoint)_server.LocalEndpoint).Port + path,
                Timeout = 20000,
                NeedReturnResultBytes = needBytes
            };
        }

        private void Result(int index, out string text, out byte[] bytes, out int code, out bool timeout)
        {
            string t = null;
            byte[] b = null;
            int c = 0;
            bool expired = false;
            WaitFor(() => _controller.GetResult(index, ref t, ref b, ref c, ref expired));
            text = t;
            bytes = b;
            code = c;
            timeout = expired;
        }

        private static void WaitFor(Func<bool> condition)
        {
            bool done = false;
            for (int i = 0; i < 300 && !(done = condition()); i++)
                Thread.Sleep(100);
            Assert.True(done);
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _server.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Answer(client)) { IsBackground = true }.Start();
            }
        }

        private void Answer(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                string path = reader.ReadLine().Split(' ')[1];
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                Interlocked.Increment(ref _received);
                if (path == "/hold")
                    _release.Wait(30000);
                string body = path == "/missing" ? "none" : "body of " + path;
                string status = path == "/missing" ? "404 Not Found" : "200 OK";
                var answer = Encoding.UTF8.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                try
                {
                    stream.Write(answer, 0, answer.Length);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
