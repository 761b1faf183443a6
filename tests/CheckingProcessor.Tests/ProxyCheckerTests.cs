using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using DllCheckingProcessor.Checking;
using Global;
using Global.SettingsManager;
using Xunit;

public class ProxyCheckerTests : IDisposable
{
    private readonly LoopbackWebServer _server = new LoopbackWebServer();
    private readonly LoopbackProxy _proxy = new LoopbackProxy();

    public void Dispose()
    {
        _proxy.Dispose();
        _server.Dispose();
    }

    // The user agent, referer and cookie go under header names that are hidden strings, which
    // the decryptor can't read without its encrypted table: the requests here set none of them.
    private CurlWrapper Request(int proxyType, string path)
    {
        return new CurlWrapper
        {
            TargetAddress = "http://127.0.0.1:" + _server.Port + path,
            ProxyAddress = "127.0.0.1",
            Port = _proxy.Port,
            ProxyType = proxyType,
            Timeout = 5000,
            UserAgent = null,
            ResultBytesMin = 1,
            ResultBytesMax = 10000
        };
    }

    [Theory]
    [InlineData(0, "CONNECT")]
    [InlineData(4, "SOCKS4")]
    [InlineData(5, "SOCKS5")]
    public async Task CheckAsync_ThroughEachProxyType_FillsTheResult(int proxyType, string protocol)
    {
        CurlWrapper wrapper = Request(proxyType, "/page");
        wrapper.POST = "a=b;c=d e";
        wrapper.AditionalHeaders = new List<string> { "X-Check:yes" };
        using (ProxyChecker checker = new ProxyChecker(wrapper))
            await checker.CheckAsync();

        Assert.Equal(protocol, _proxy.Seen);
        Assert.False(wrapper.IsError);
        Assert.Equal(200, wrapper.ReturnCode);
        string echo = Encoding.ASCII.GetString(wrapper.ResultBytes.ToArray());
        Assert.StartsWith("POST /page HTTP/1.1\r\n", echo);
        Assert.Contains("X-Check: yes\r\n", echo);
        Assert.Contains("Content-Type: application/x-www-form-urlencoded", echo);
        Assert.EndsWith("\r\n\r\na=b&c=d+e", echo);
        Assert.True(wrapper.ResultBytesOk);
        Assert.Contains("X-Served-By: loopback", wrapper.Header);
        Assert.InRange(wrapper.Latency, 100, 4000);
        Assert.True(wrapper.Speed > 0);
    }

    [Fact]
    public async Task CheckAsync_FollowsRedirectOnlyWhenAsked_AndChecksTheSize()
    {
        CurlWrapper followed = Request(5, "/redirect");
        followed.FollowLocation = 1;
        followed.ResultBytesMax = 10;
        using (ProxyChecker checker = new ProxyChecker(followed))
            await checker.CheckAsync();
        Assert.Equal(200, followed.ReturnCode);
        Assert.StartsWith("GET /page ", Encoding.ASCII.GetString(followed.ResultBytes.ToArray()));
        Assert.False(followed.ResultBytesOk);

        CurlWrapper notFollowed = Request(5, "/redirect");
        using (ProxyChecker checker = new ProxyChecker(notFollowed))
            await checker.CheckAsync();
        Assert.Equal(302, notFollowed.ReturnCode);
        Assert.Empty(notFollowed.ResultBytes);
        Assert.Contains("Location: /page", notFollowed.Header);
    }

    [Fact]
    public async Task CheckAsync_DeadProxyOrSilentTarget_IsError()
    {
        CurlWrapper silent = Request(0, "/silent");
        silent.Timeout = 1000;
        Stopwatch watch = Stopwatch.StartNew();
        using (ProxyChecker checker = new ProxyChecker(silent))
            await checker.CheckAsync();
        Assert.True(silent.IsError);
        Assert.True(watch.Elapsed < TimeSpan.FromSeconds(5));

        CurlWrapper dead = Request(4, "/page");
        _proxy.Dispose();
        using (ProxyChecker checker = new ProxyChecker(dead))
            await checker.CheckAsync();
        Assert.True(dead.IsError);
        Assert.Empty(dead.ResultBytes);
    }

    [Fact]
    public async Task CheckAsync_Dnsbl_TellsWhetherABaseListsTheIp()
    {
        string dir = Path.Combine(Path.GetTempPath(), "dnsbl-" + Guid.NewGuid().ToString("N"));
        using (LoopbackDnsServer dns = new LoopbackDnsServer("2.0.0.127.bl.two"))
        {
            try
            {
                SettingsLocationManager.Instance.Init(dir);
                GlobalSettings.Init(true);
                GlobalSettings.Settings.WriteSetting("CheckingProcessor", "Dnsbl", "Server", dns.Address, false);
                foreach (string ip in new[] { "127.0.0.2", "127.0.0.3" })
                {
                    CurlWrapper wrapper = new CurlWrapper { IsDnsbl = true, RealIP = ip, DnsblTimeout = 3, DnsblBases = new List<string> { "bl.one", "bl.two" } };
                    using (ProxyChecker checker = new ProxyChecker(wrapper))
                        await checker.CheckAsync();
                    Assert.Equal(ip == "127.0.0.2" ? 1 : 0, wrapper.HasInDnsbl);
                }
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }

    [Fact]
    public void GetParentProcessId_IsTheStartingProcess_OnWindowsOnly()
    {
        if (Environment.OSVersion.Platform == PlatformID.Unix)
        {
            Assert.Throws<DllNotFoundException>(() => Process.GetCurrentProcess().GetParentProcessId());
            return;
        }
        using (Process child = Process.Start(new ProcessStartInfo("cmd.exe", "/c pause") { UseShellExecute = false, RedirectStandardInput = true }))
        {
            try
            {
                Assert.Equal(Process.GetCurrentProcess().Id, child.GetParentProcess().Id);
            }
            finally
            {
                child.Kill();
            }
        }
    }
}
