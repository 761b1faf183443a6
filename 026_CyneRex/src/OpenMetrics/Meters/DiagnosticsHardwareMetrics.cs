/*
 * Declares a static Meter and one long Counter created from it, under the Hardware service name,
 * for counting hardware information records.
 */
using System.Diagnostics.Metrics;

namespace OpenMetrics.Meters
{
    public static class DiagnosticsHardwareMetrics
    {
        public const string ServiceName = "Hardware";

        public static readonly Meter Meter = new Meter(EncodedStrings.GetString(1369971731));

        public static readonly Counter<long> HardwareInfo = Meter.CreateCounter<long>(EncodedStrings.GetString(1369971712));
    }
}
