using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace CommonTypes.Tests
{
    public class ProxySettingsTests
    {
        [Fact]
        public void PresetsDifferInChecksTimeoutsAndForecast()
        {
            var google = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.ForGoogle);
            Assert.Equal(CheckState.Checked, google.CheckBan);
            Assert.Equal(CheckState.Unchecked, google.CheckLive);
            Assert.Equal(1594323, google.CheckStates);

            var pub = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
            var purchased = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Purchased);
            Assert.Equal(TimeSpan.FromSeconds(20), pub.ProxyCheckTimeout);
            Assert.Equal(TimeSpan.FromSeconds(10), purchased.ProxyCheckTimeout);
            Assert.Equal(ProxySettings.ProxyForecast.Pessimistic, purchased.ForecastOfProxy);
            Assert.Equal(pub.CheckStates, purchased.CheckStates);
            Assert.Equal(5, pub.DnsblTimeout);
        }

        [Fact]
        public void CheckStatesPacksEachCheckInItsOwnBase3Digit()
        {
            var settings = new ProxySettings { CheckStates = 0 };
            settings.CheckSpeed = CheckState.Checked;
            settings.CheckLatency = CheckState.Indeterminate;
            Assert.Equal(6561 + 2 * 177147, settings.CheckStates);

            var copy = new ProxySettings { CheckStates = settings.CheckStates };
            Assert.Equal(CheckState.Checked, copy.CheckSpeed);
            Assert.Equal(CheckState.Indeterminate, copy.CheckLatency);
            Assert.Equal(CheckState.Unchecked, copy.CheckSpamList);
            Assert.Equal(CheckState.Indeterminate, new ProxySettings { CheckStates = 129140162 }.OneCheck);
        }

        [Fact]
        public void CloneCopiesChecksValuesAndAFreshDnsblList()
        {
            var settings = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
            settings.CheckSpam = CheckState.Checked;
            settings.DnsblBases = new List<string> { "a.example" };
            settings.CheckRulesString = "r;";

            var clone = settings.Clone();
            Assert.Equal(settings.CheckStates, clone.CheckStates);
            Assert.Equal(settings.WaitTimeout, clone.WaitTimeout);
            Assert.Equal("r;", clone.CheckRulesString);
            clone.DnsblBases.Add("b.example");
            Assert.Single(settings.DnsblBases);
        }

        [Fact]
        public void DeltaKeepsCommonValuesAndMarksTheRest()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            var s1 = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
            var s2 = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Purchased);
            s2.TypeOfProxy = ProxySettings.ProxyType.SOCKS5;
            s1.CheckRulesString = a + ";" + b + ";";
            s2.CheckRulesString = a + ";";
            s1.DnsblBases = new List<string> { "x", "y", "z" };
            s2.DnsblBases = new List<string> { "z", "x" };

            var delta = ProxySettings.Delta(s1, s2);
            Assert.Equal(CheckState.Checked, delta.CheckLive);
            Assert.Equal(ProxySettings.ProxyType.Indeterminate, delta.TypeOfProxy);
            Assert.Equal(ProxySettings.ProxyForecast.Indeterminate, delta.ForecastOfProxy);
            Assert.Null(delta.ProxyCheckTimeout);
            Assert.Equal(s1.RecheckTimeout, delta.RecheckTimeout);
            Assert.Equal(a + ":0;" + b + ":1;", delta.CheckRulesString);
            Assert.Equal("x,z", string.Join(",", delta.DnsblBases));

            var many = ProxySettings.Delta(new List<ProxySettings> { s1, s2, s1 });
            Assert.Equal(delta.CheckStates, many.CheckStates);
            var error = Assert.Throws<ArgumentException>(() => ProxySettings.Delta(new List<ProxySettings>()));
            Assert.Contains("settingsList", error.Message);
        }

        [Fact]
        public void ApplyOverridesOnlySetValuesAndFiltersRulesByState()
        {
            Guid keep = Guid.NewGuid(), present = Guid.NewGuid(), absent = Guid.NewGuid(), drop = Guid.NewGuid();
            var target = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
            target.CheckRulesString = present + ";" + drop + ";";
            var change = new ProxySettings { CheckBan = CheckState.Checked, AddressBan = null, ProxyCheckTimeout = null };
            change.CheckRulesString = keep + ":0;" + present + ":1;" + absent + ":1;" + drop + ":2;";

            var result = ProxySettings.Apply(target, change);
            Assert.Equal(CheckState.Checked, result.CheckBan);
            Assert.Equal(CheckState.Checked, result.CheckLive);
            Assert.Equal(ProxySettings.ProxyType.HTTP, result.TypeOfProxy);
            Assert.Equal(target.AddressBan, result.AddressBan);
            Assert.Equal(target.ProxyCheckTimeout, result.ProxyCheckTimeout);
            Assert.Equal(keep + ";" + present + ";", result.CheckRulesString);
            Assert.Equal(CheckState.Unchecked, target.CheckBan);
        }

        [Fact]
        public void ProxiesEqualByIdHashAlike()
        {
            var proxies = new HashSet<ProxyData> { new ProxyData { Id = 1, ParentResourceId = 2, Port = 80 }, new ProxyData { Id = 1, ParentResourceId = 2, Port = 8080 } };
            Assert.Single(proxies);
        }
    }
}
