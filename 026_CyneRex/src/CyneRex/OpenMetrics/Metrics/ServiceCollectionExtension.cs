/*
 * Registers the metrics static info as a singleton, so the user lookup in its constructor runs
 * once per container.
 */
using Microsoft.Extensions.DependencyInjection;
using OpenMetrics.Metrics;
using CyneRex.OpenMetrics.Metrics;

namespace CyneRex.OpenMetrics.Metrics
{
    public static class ServiceCollectionExtension
    {
        public static IServiceCollection AddMetricsStaticInfo(this IServiceCollection services)
        {
            return services.AddSingleton<IMetricsStaticInfo, MetricsStaticInfo>();
        }
    }
}
