using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Global.SettingsManager;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using OpenMetrics.Metrics;
using CyneRex.OpenMetrics.Metrics;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CyneRex.Tests
{
    // UseAmplitudeMetricsServices stops at its hidden address, so these join its pieces by hand,
    // with the address of a server on 127.0.0.1.
    public class AmplitudeTests : IDisposable
    {
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "amplitude-" + Guid.NewGuid().ToString("N"));
        private readonly string _userKey = EncodedStrings.GetString(1369972072);

        public AmplitudeTests()
        {
            SettingsLocationManager.Instance.Init(_settings);
            using (var key = Registry.CurrentUser.CreateSubKey(_userKey))
                key.SetValue("UserId", "user-7");
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(_userKey, false);
            if (Directory.Exists(_settings))
                Directory.Delete(_settings, true);
        }

        private static JObject[] SendAndReceive(LocalServer server, EventBuffer buffer, int requests, params string[] eventTypes)
        {
            var box = new StringBox();
            box.SetValue("key");
            var builder = new AmplitudeEventBuilder(new AmplitudeStaticInfo(new MetricsStaticInfo()), Options.Create(box));
            var apiClient = new TokenApiClient(new HttpClient { BaseAddress = new Uri(server.Url + "2/httpapi") });
            using (var service = new BatchSyncService(buffer, apiClient, builder, NullLogger<BatchSyncService>.Instance, Options.Create(new RetryPolicyOptions { RetryDelaySeconds = 1 })))
            {
                var producer = new AmplitudeMessageSender(buffer);
                foreach (var eventType in eventTypes)
                    producer.SendMessage(eventType, new Dictionary<string, object> { ["n"] = eventType });
                service.StartAsync(CancellationToken.None).Wait();
                var received = Enumerable.Range(0, requests).Select(i => server.Next()).ToArray();
                service.StopAsync(CancellationToken.None).Wait();
                Assert.All(received, request => Assert.Equal("/2/httpapi", request.Path));
                return received.Select(request => JObject.Parse(request.Text)).ToArray();
            }
        }

        [Fact]
        public void QueuedEventsAreSentAsOneBatch()
        {
            using (var server = new LocalServer(r => Tuple.Create(200, "{}")))
            {
                var batch = SendAndReceive(server, new EventBuffer(), 1, "open", "", "close")[0];

                Assert.Equal("key", (string)batch["api_key"]);
                var events = batch["events"].ToArray();
                Assert.Equal("open,close", string.Join(",", events.Select(e => (string)e["event_type"])));
                Assert.Equal("close", (string)events[1]["event_properties"]["n"]);
                Assert.All(events, e => Assert.Equal("user-7", (string)e["user_id"]));
                Assert.Equal((long)events[0]["session_id"], (long)events[1]["session_id"]);
                Assert.NotEqual((string)events[0]["insert_id"], (string)events[1]["insert_id"]);
                Assert.Equal(3, ((JObject)events[0]["user_properties"]).Count);
            }
        }

        [Fact]
        public void AFailedBatchIsSentAgain()
        {
            int answered = 0;
            using (var server = new LocalServer(r => Tuple.Create(answered++ == 0 ? 500 : 200, "{}")))
            {
                var batches = SendAndReceive(server, new EventBuffer(), 2, "a", "b");

                Assert.All(batches, batch => Assert.Equal("a,b", string.Join(",", batch["events"].Select(e => (string)e["event_type"]))));
            }
        }

        [Fact]
        public void DailyLimitHoldsBackEventsPastIt()
        {
            var counter = new SharedFileCounter(Path.Combine(_settings, "AmplitudeDailyLimit.txt"));
            counter.SetCount(999);
            using (var server = new LocalServer(r => Tuple.Create(200, "{}")))
            {
                var buffer = new EventBuffer();
                var batch = SendAndReceive(server, buffer, 1, "a", "b", "c")[0];

                Assert.Equal("a", string.Join(",", batch["events"].Select(e => (string)e["event_type"])));
                Assert.Equal(1000, counter.GetCount());
                Assert.Equal("b,c", string.Join(",", buffer.DequeueAll().Select(e => e.GetDeviceId())));
            }
        }

        [Fact]
        public void MetricsStaticInfoReadsTheUserIdFromTheRegistry()
        {
            var services = new ServiceCollection();
            services.AddMetricsStaticInfo();
            using (var provider = services.BuildServiceProvider())
                Assert.Equal("user-7", provider.GetRequiredService<IMetricsStaticInfo>().UserId);

            Registry.CurrentUser.DeleteSubKeyTree(_userKey);
            Assert.Null(new MetricsStaticInfo().UserId);
        }
    }
}
