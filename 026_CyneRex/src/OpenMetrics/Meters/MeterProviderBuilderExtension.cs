/*
 * Extension methods that subscribe a MeterProviderBuilder to the diagnostics hardware meter and
 * the diagnostics software meter by name. Each returns the same builder, so calls can be chained.
 */
using Diagnostic.DataCollectors;
using OpenTelemetry.Metrics;

namespace OpenMetrics.Meters
{
    public static class MeterProviderBuilderExtension
    {
        public static MeterProviderBuilder AddDiagnosticsHardwareInfoMetrics(this MeterProviderBuilder @this)
        {
            return @this.AddMeter(DiagnosticsHardwareMetrics.Meter.Name);
        }

        public static MeterProviderBuilder AddDiagnosticsSoftwareMetrics(this MeterProviderBuilder @this)
        {
            return @this.AddMeter(DiagnosticsSoftwareMetrics.Meter.Name);
        }
    }
}
