/*
 * Registers the Amplitude analytics pipeline in a dependency-injection container. It adds an event
 * buffer, the message sender, both static-info providers, a typed HTTP client whose base address
 * is the decoded API URI, and an event builder whose key is supplied through StringBox options. It
 * also adds a hosted batch sync service with retry limits. The URI is parsed eagerly, so a
 * malformed value throws while services are being registered, not when the first request is sent.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using CyneRex.OpenMetrics.Amplitude;
using CyneRex.OpenMetrics.Metrics;

namespace CyneRex.OpenMetrics.Amplitude
{
    public static class ServiceCollectionAmplitudeExtension
    {
        public static IServiceCollection UseAmplitudeMetricsServices(this IServiceCollection services)
        {
            var apiUri = new Uri(EncodedStrings.GetString(1369972256));
            var apiKey = EncodedStrings.GetString(1369972237);
            
			services.AddSingleton<EventBuffer>();
			services.AddSingleton<IAmplitudeProducer, AmplitudeMessageSender>();
			// Registers IMetricsStaticInfo, which this method relies on but does not register
			// separately.
			services.AddMetricsStaticInfo();
			services.AddSingleton<IAmplitudeStaticInfo, AmplitudeStaticInfo>();

			services.AddHttpClient<TokenApiClient>().ConfigureHttpClient(client => {
              client.BaseAddress = apiUri;
            });

            services.AddSingleton<AmplitudeEventBuilder>().Configure<StringBox>(o => o.SetValue(apiKey));
            // Configure is called on the collection that AddHostedService returns, so these limits
            // apply to RetryPolicyOptions across the whole container. Any consumer gets up to 30
            // retries, a 120-second timeout and delays capped at 30 seconds.
            services.AddHostedService<BatchSyncService>().Configure<RetryPolicyOptions>(x => {
                x.MaxRetries = 30;
                x.TimeoutSeconds = 120;
                x.MaxDelaySeconds = 30;
            });
            return services;
        }
    }
}
