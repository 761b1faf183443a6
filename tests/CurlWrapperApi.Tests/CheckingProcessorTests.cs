using System;
using System.Diagnostics;
using System.IO;
using CurlWrapperApi;
using Global;
using Global.SettingsManager;
using Xunit;

public class CheckingProcessorTests : IDisposable
{
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "dnsbl-" + Guid.NewGuid().ToString("N"));
    private readonly LoopbackDnsServer _server = new LoopbackDnsServer("2.0.0.127.bl.two", "9.0.0.127.bl.one");

    public CheckingProcessorTests()
    {
        SettingsLocationManager.Instance.Init(_dir);
        GlobalSettings.Init(true);
        GlobalSettings.Settings.WriteSetting("CheckingProcessor", "Dnsbl", "Server", _server.Address, false);
        GlobalSettings.Settings.WriteSetting("CheckingProcessor", "Dnsbl", "Bases", "bl.one, bl.two", false);
    }

    public void Dispose()
    {
        _server.Dispose();
        if (Directory.Exists(_dir))
            Directory.Delete(_dir, true);
    }

    [Fact]
    public void CheckTellsWhetherABaseListsTheIp()
    {
        Assert.Equal(1, new DnsblCheckerService().Check("127.0.0.2"));
        DnsblCheckerService service = new DnsblCheckerService();
        service.SetTimeout(2000);
        Assert.Equal(1, service.Check("127.0.0.2"));
        Assert.Equal(1, service.Check("127.0.0.9"));
        Assert.Equal(0, service.Check("127.0.0.3"));
        Assert.Equal(-1, service.Check("no ip"));
    }

    [Fact]
    public void CheckerIsRebuiltAfterATimeoutChange()
    {
        _server.Delay = TimeSpan.FromMilliseconds(400);
        DnsblCheckerService service = new DnsblCheckerService();
        service.SetTimeout(100);
        Assert.Equal(-1, service.Check("127.0.0.2"));
        service.SetTimeout(3000);
        Assert.Equal(1, service.Check("127.0.0.2"));
    }

    [Fact]
    public void WatchdogEndsItsProcessOnceTheWatchedOneHasExited()
    {
        string example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CurlWrapperApiExample.exe");
        using (Process watched = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false }))
        using (Process watchdog = Process.Start(new ProcessStartInfo("mono", "\"" + example + "\" watch " + watched.Id) { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            try
            {
                Assert.Equal("watching " + watched.Id, watchdog.StandardOutput.ReadLine());
                Assert.False(watchdog.WaitForExit(1000));
                watched.Kill();
                watched.WaitForExit();
                Assert.True(watchdog.WaitForExit(5000));
            }
            finally
            {
                if (!watched.HasExited)
                    watched.Kill();
                if (!watchdog.HasExited)
                    watchdog.Kill();
            }
        }
    }
}
