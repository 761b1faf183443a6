/*
 * Reads the user id once, at construction, from the registry-backed auth info. If the lookup
 * returns false, UserId stays null.
 */
using OpenMetrics.Metrics;

namespace OpenMetrics.Metrics
{
    public class MetricsStaticInfo : IMetricsStaticInfo
    {
        private readonly string userId;

        public MetricsStaticInfo()
        {
            if (Global.UserAuthInfo.GetAuthInfoFromRegistry(EncodedStrings.GetString(1369972072), out var userId, out var productVersion))
            {
                this.userId = userId;
            }
        }

        public string UserId => userId;
    }
}
