/*
 * Enables OpenTelemetry metrics and exports them to the given URL over HTTP with protobuf. It
 * subscribes to the diagnostics hardware and software meters, then hands the builder to the
 * caller's callback for further setup.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using OpenTelemetry.Exporter;
using OpenTelemetry.Metrics;
using OpenMetrics.Meters;

namespace CyneRex.OpenMetrics.Otlp
{
    public static class ServiceCollectionOtlpExtension
    {
        public static IServiceCollection AddOtlpMetrics(this IServiceCollection services, string url, Action<MeterProviderBuilder> configure)
        {
            services.AddOpenTelemetry().WithMetrics(x =>
            {
                // The nested calls run from the inside out: the exporter is added first, then the
                // hardware meter, then the software meter, and each call returns the same builder.
                MeterProviderBuilderExtension.AddDiagnosticsSoftwareMetrics(
                        MeterProviderBuilderExtension.AddDiagnosticsHardwareInfoMetrics(OtlpMetricExporterExtensions.AddOtlpExporter(x, (on, metricReaderOptions) =>
                        {

                            on.Protocol = OtlpExportProtocol.HttpProtobuf;
                            on.Endpoint = new global::System.Uri(url);
                        })));

                // configure must not be null; it runs only when the metrics builder is invoked,
                // after the defaults above.
                configure.Invoke(x);
            });
            return services;
        }
    }
}
