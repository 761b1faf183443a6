using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using CommonTypes;
using CyneRex.InterfacesLibrary.Enums.Http;
using DllCheckingProcessor.Checking;
using Xunit;

namespace DllCheckingProcessor.Tests
{
    public class ProxyStateContainerTests
    {
        private const string ProxyIp = "127.0.0.2";

        public ProxyStateContainerTests()
        {
            ProxyStateContainer.CpSettings = new CheckingProcessorSettings();
            ProxyStateContainer.CpState = new CheckingProcessorState { HostIPs = new List<IPAddress> { IPAddress.Parse(FakeUnit.HostIp) } };
            ProxyStateContainer.CheckRules = new List<CheckRuleData>();
        }

        /// <summary>
        /// Runs one proxy as CheckingInstance does: each request set up by Next is answered by the unit, then analysed.
        /// </summary>
        private static ProxyData Check(ProxySettings settings, Action<CurlWrapper> unit)
        {
            var container = new ProxyStateContainer
            {
                Data = new ProxyData { Ip = IPAddress.Parse(ProxyIp), Port = 3128, Settings = settings },
                AddressHttp = "http://127.0.0.1/echo",
                AddressHttps = "https://127.0.0.1/echo",
                AddressFile = "http://127.0.0.1/file.js",
                AddressBan = settings.AddressBan
            };
            container.Next();
            for (int i = 0; i < 30 && !container.IsDone() && container.IsMayWork(DateTime.Now); i++)
            {
                unit(container.Curl);
                container.Analize();
                container.Next();
            }
            Assert.True(container.IsDone());
            return container.Data;
        }

        [Fact]
        public void TransparentProxyLeaksTheHostAddressAndDropsCookies()
        {
            var data = Check(ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public), request =>
            {
                request.Cookie = null;
                FakeUnit.Reply(request, FakeUnit.Echo(request, FakeUnit.HostIp, ProxyIp) + "\nHTTP_VIA=1.1 squid");
            });

            Assert.True(data.Alive);
            Assert.Equal(ProxyIp, data.RealIp.ToString());
            Assert.Equal("NotSupported,NotSupported,NotSupported,Supported,Supported,Supported", string.Join(",", data.Anonymous, data.Elite, data.CookieSupport, data.RefererSupport, data.HttpsSupport, data.PostSupport));
        }

        [Fact]
        public void UnknownTypeIsFoundByTryingHttpThenSocks4ThenSocks5()
        {
            var settings = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
            settings.TypeOfProxy = ProxySettings.ProxyType.Auto;
            var tried = new List<int>();

            var data = Check(settings, request =>
            {
                tried.Add(request.ProxyType);
                if (request.ProxyType == 4)
                    FakeUnit.Reply(request, FakeUnit.Echo(request, "198.51.100.9"));
                else
                    request.IsError = true;
            });
            Assert.True(data.Alive);
            Assert.Equal(ProxyProtocolV4.SOCKS4, data.ProxyType);
            Assert.Equal("Supported,Supported,Supported", string.Join(",", data.HttpsSupport, data.PostSupport, data.IsSuspect));
            Assert.Equal("0,0,4", string.Join(",", tried.GetRange(0, 3)));

            data = Check(settings, request => request.IsError = true);
            Assert.False(data.Alive);
            Assert.Equal(ProxyProtocolV4.SOCKS5, data.ProxyType);
        }

        [Fact]
        public void FailedHttpsAndLostPostBodyAreRecorded()
        {
            var data = Check(ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public), request =>
            {
                if (request.IsHttps)
                    request.IsError = true;
                else
                    FakeUnit.Reply(request, FakeUnit.Echo(request, ProxyIp).Replace("PostString", ""));
            });

            Assert.True(data.Alive);
            Assert.Equal("NotSupported,NotSupported,Supported", string.Join(",", data.HttpsSupport, data.PostSupport, data.Elite));
        }

        [Fact]
        public void SpeedBanDnsblAndRulesAreCheckedInTurn()
        {
            var settings = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
            settings.CheckSpeed = settings.CheckBan = settings.CheckSpam = CheckState.Checked;
            settings.DnsblBases = new List<string> { "dnsbl.test" };
            var found = new CheckRuleData { Url = "http://127.0.0.1/rule?{-ProxyIp-}", Type = CheckRuleType.Contains, Value = "from {-ProxyIp-}" };
            var failed = new CheckRuleData { Url = "http://127.0.0.1/rule", Type = CheckRuleType.Regex, Value = "^\\d+$" };
            ProxyStateContainer.CheckRules.AddRange(new[] { found, failed });
            settings.CheckRulesString = found.Id + ";" + Guid.NewGuid() + ";" + failed.Id + ";";

            var data = Check(settings, request =>
            {
                if (request.IsSpeedTest)
                {
                    request.ResultBytesOk = true;
                    request.Speed = 123.4;
                }
                else if (request.IsDnsbl)
                    request.HasInDnsbl = request.DnsblBases.Contains("dnsbl.test") && request.RealIP == ProxyIp ? 1 : -1;
                else if (request.TargetAddress == settings.AddressBan)
                    FakeUnit.Reply(request, "<form id=\"captcha\">", 503);
                else if (request.TargetAddress.Contains("/rule"))
                    FakeUnit.Reply(request, "page from " + ProxyIp);
                else
                    FakeUnit.Reply(request, FakeUnit.Echo(request, ProxyIp));
            });

            Assert.Equal(123, data.Speed);
            Assert.Equal(FeatureStatusEnum.Supported, data.Ban);
            Assert.True(data.IsGoogleSentCaptcha);
            Assert.Equal(FeatureStatusEnum.NotSupported, data.WhiteList);
            Assert.Equal(found.Id + ":0;" + failed.Id + ":2;", data.CheckedRules);
        }
    }
}
