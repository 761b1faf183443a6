/*
 * Exposes a user identifier for metrics code to read.
 */
namespace OpenMetrics.Metrics
{
    public interface IMetricsStaticInfo
    {
        string UserId { get; }
    }
}
