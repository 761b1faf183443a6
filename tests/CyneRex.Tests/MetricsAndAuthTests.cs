using System;
using System.Diagnostics.Metrics;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CyneRex.OpenMetrics.Autorization;
using CyneRex.OpenMetrics.Otlp;
using Microsoft.Extensions.DependencyInjection;
using OpenMetrics.Meters;
using OpenTelemetry.Metrics;
using Xunit;

namespace CyneRex.Tests
{
    public class MetricsAndAuthTests
    {
        private static string NewJwt() =>
            new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken("idp", "metrics", null, null, DateTime.UtcNow.AddHours(1)));

        // The hidden counter names are not valid export names, so the caller renames them by a view.
        private static MetricStreamConfiguration Rename(Instrument instrument) =>
            instrument.Meter == DiagnosticsSoftwareMetrics.Meter || instrument.Meter == DiagnosticsHardwareMetrics.Meter
                ? new MetricStreamConfiguration { Name = "c" + instrument.Name }
                : null;

        [Fact]
        public void CountersOfBothMetersAreExportedToTheCollector()
        {
            using (var collector = new LocalServer(r => Tuple.Create(200, "")))
            {
                var services = new ServiceCollection();
                services.AddOtlpMetrics(collector.Url + "v1/metrics", x => x.AddView(Rename));
                using (var provider = services.BuildServiceProvider())
                {
                    var meterProvider = provider.GetRequiredService<MeterProvider>();
                    DiagnosticsSoftwareMetrics.SelectAction.Add(3);
                    DiagnosticsHardwareMetrics.HardwareInfo.Add(1);
                    Assert.True(meterProvider.ForceFlush(20000));
                }

                var request = collector.Next();
                Assert.Equal("/v1/metrics", request.Path);
                Assert.Equal("application/x-protobuf", request.ContentType);
                var body = Encoding.UTF8.GetString(request.Body);
                Assert.Contains("c" + DiagnosticsSoftwareMetrics.SelectAction.Name, body);
                Assert.Contains("c" + DiagnosticsHardwareMetrics.HardwareInfo.Name, body);
            }
        }

        [Fact]
        public async Task OtlpAuthPutsTheCachedIdPTokenIntoEachRequest()
        {
            var jwt = NewJwt();
            using (var idp = new LocalServer(r => Tuple.Create(200, "{\"access_token\":\"" + jwt + "\"}")))
            using (var collector = new LocalServer(r => Tuple.Create(200, "")))
            {
                var services = new ServiceCollection();
                services.AddOAuth(idp.Url + "token");
                services.AddOtlpAuth();
                services.Configure<StringPair>(p => { p.SetFirst("client"); p.SetSecond("secret"); });
                using (var provider = services.BuildServiceProvider())
                {
                    var client = provider.GetRequiredService<IHttpClientFactory>().CreateClient(EncodedStrings.GetString(1369972551));
                    await client.PostAsync(collector.Url + "v1/metrics", new ByteArrayContent(new byte[1]));
                    await client.PostAsync(collector.Url + "v1/metrics", new ByteArrayContent(new byte[1]));
                }

                var tokenRequest = idp.Next();
                Assert.Equal("/token", tokenRequest.Path);
                Assert.Equal("grant_type=client_credentials&client_id=client&client_secret=secret", tokenRequest.Text);
                Assert.Empty(idp.Requests);
                Assert.Equal(EncodedStrings.GetString(1369972703) + " " + jwt, collector.Next().Authorization);
                Assert.Equal(EncodedStrings.GetString(1369972703) + " " + jwt, collector.Next().Authorization);
            }
        }

        [Fact]
        public async Task RefusedTokenKeepsTheRequestBackAndServerErrorThrows()
        {
            var status = 400;
            using (var idp = new LocalServer(r => Tuple.Create(status, "{}")))
            using (var collector = new LocalServer(r => Tuple.Create(500, "")))
            {
                var services = new ServiceCollection();
                services.AddOAuth(idp.Url);
                services.AddOtlpAuth();
                using (var provider = services.BuildServiceProvider())
                {
                    var client = provider.GetRequiredService<IHttpClientFactory>().CreateClient(EncodedStrings.GetString(1369972551));
                    var response = await client.GetAsync(collector.Url);
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    Assert.Empty(collector.Requests);

                    status = 503;
                    await Assert.ThrowsAsync<HttpRequestException>(() => provider.GetRequiredService<ITokenGenerator>().GetToken());
                }
            }
        }
    }
}
