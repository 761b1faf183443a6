using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CommonTypes;
using DllCheckingProcessor.Checking;
using Global;
using Global.SettingsManager;
using Global.WcfHelpers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DllCheckingProcessor.Tests
{
    public class CheckingProcessorTests : IDisposable
    {
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "cp-" + Guid.NewGuid().ToString("N"));
        private readonly TcpListener _ipScript = new TcpListener(IPAddress.Loopback, 80);

        public CheckingProcessorTests()
        {
            SettingsLocationManager.Instance.Init(_settings);
            GlobalSettings.Init(true);
        }

        public void Dispose()
        {
            _ipScript.Stop();
            if (Directory.Exists(_settings))
                Directory.Delete(_settings, true);
        }

        [Fact]
        public void ClientFeedsProxiesAndCollectsWhatTheCheckingUnitFound()
        {
            var unit = CheckingProcessor.Init(Process.GetCurrentProcess().Id, 41);
            Assert.True(WcfHelper.CreateChannel(out WcfKeeper<ICheckingProcessor> keeper, new ChannelInfo { EndPointAdress = "net.pipe://localhost/PC41/Worker41", ConnectTriesCount = 3 }));
            var processor = keeper.Service;
            try
            {
                Assert.False(unit.IsReady());
                processor.SetInitInfo(4242, "/opt/parent");
                Assert.True(unit.IsReady());
                Assert.Equal(4242, unit.GetParentId());

                var settings = new CheckingProcessorSettings { ThreadCount = 4, MaxCheckProcCount = 9 };
                Assert.Equal(CheckingProcessorState.WorkStateEnum.Error, processor.GetState().WorkState);
                settings.ScriptAddressList.Add(new CheckingProcessorSettings.ScriptAddress { HttpAddress = "http://127.0.0.1/ip", HttpsAddress = "http://127.0.0.1/ip" });
                processor.SetSettings(settings);
                Assert.Equal(9, unit.GetThreadCount());
                ServeIpScript(FakeUnit.HostIp);
                var state = processor.GetState();
                Assert.Equal(CheckingProcessorState.WorkStateEnum.Ready, state.WorkState);
                Assert.Equal(FakeUnit.HostIp, state.HostIPs.Single().ToString());
                Assert.Equal("http://127.0.0.1/ip", state.CurrentScriptAddressHttp);

                var rule = new CheckRuleData { Label = "own page", Url = "http://127.0.0.1/rule?ip={-ProxyIp-}", Type = CheckRuleType.Contains, Value = "ip={-ProxyIp-}" };
                processor.SetCheckRules(new List<CheckRuleData> { rule });
                var proxySettings = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
                proxySettings.CheckRulesString = rule.Id + ";";
                processor.SetTasks(new List<ProxyData>
                {
                    new ProxyData { Id = 1, Ip = IPAddress.Parse("127.0.0.2"), Port = 3128, Settings = proxySettings },
                    new ProxyData { Id = 2, Ip = IPAddress.Parse("127.0.0.3"), Port = 3128, Settings = proxySettings }
                });
                Assert.Equal(2, processor.GetTaskSize());

                var solutions = new List<ProxyData>();
                var until = DateTime.Now.AddSeconds(90);
                while (solutions.Count < 2 && DateTime.Now < until)
                {
                    var requests = unit.GetTasks();
                    foreach (var request in requests)
                    {
                        if (request.ProxyAddress != "127.0.0.2")
                            request.IsError = true;
                        else
                            FakeUnit.Reply(request, request.TargetAddress.Contains("/rule") ? request.TargetAddress : FakeUnit.Echo(request, "127.0.0.2"));
                    }
                    if (requests.Count > 0)
                        unit.UpdateResults(true);
                    solutions.AddRange(processor.GetSolutions());
                    Thread.Sleep(200);
                }

                var good = solutions.Single(p => p.Id == 1);
                Assert.True(good.Alive);
                Assert.Equal("127.0.0.2", good.RealIp.ToString());
                Assert.Equal("Supported,Supported,Supported,Supported,Supported,Supported,NotSupported", string.Join(",", good.HttpsSupport, good.PostSupport, good.Anonymous, good.Elite, good.RefererSupport, good.CookieSupport, good.IsSuspect));
                Assert.Equal(rule.Id + ":0;", good.CheckedRules);
                Assert.True(good.UsingData.LastCheckTime > 0);
                Assert.False(solutions.Single(p => p.Id == 2).Alive);
                Assert.Equal(0, processor.GetTaskSize());
                Assert.Empty(processor.GetSolutions());
            }
            finally
            {
                keeper.Close();
            }
        }

        private void ServeIpScript(string ip)
        {
            _ipScript.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (var client = _ipScript.AcceptTcpClient())
                        {
                            var stream = client.GetStream();
                            stream.Read(new byte[4096], 0, 4096);
                            var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\n\r\n" + ip);
                            stream.Write(answer, 0, answer.Length);
                        }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }
    }
}
