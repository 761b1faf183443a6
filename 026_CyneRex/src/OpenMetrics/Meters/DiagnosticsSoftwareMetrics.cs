/*
 * Declares a static Meter under the Software service name and seven long counters created from it,
 * covering user actions, tools, browser tools and settings pages; callers add to these counters to
 * record usage.
 */
using System.Diagnostics.Metrics;

namespace OpenMetrics.Meters
{
    public static class DiagnosticsSoftwareMetrics
    {
        public const string ServiceName = "Software";

        /// <summary>
        /// Static initializers run in textual order, so the Meter exists before any counter below
        /// is created from it.
        /// </summary>
        public static readonly Meter Meter = new Meter(EncodedStrings.GetString(1369971957));

        public static readonly Counter<long> SelectAction = Meter.CreateCounter<long>(EncodedStrings.GetString(1369971938));

        public static readonly Counter<long> RecordAction = Meter.CreateCounter<long>(EncodedStrings.GetString(1369971927));

        public static readonly Counter<long> AddAction = Meter.CreateCounter<long>(EncodedStrings.GetString(1369971912));

        public static readonly Counter<long> Tool = Meter.CreateCounter<long>(EncodedStrings.GetString(1369971896));

        public static readonly Counter<long> BrowserTool = Meter.CreateCounter<long>(EncodedStrings.GetString(1369971881));

        public static readonly Counter<long> SettingsPage = Meter.CreateCounter<long>(EncodedStrings.GetString(1369971871));

        public static readonly Counter<long> ExecuteAction = Meter.CreateCounter<long>(EncodedStrings.GetString(1369972084));
    }
}
