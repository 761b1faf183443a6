/*
 * Read-only values describing the user, the product, the platform, the operating system and the
 * language, which analytics code can read when it builds events.
 */
namespace CyneRex.OpenMetrics.Amplitude
{
    public interface IAmplitudeStaticInfo
    {
        string UserId { get; }
        string ProductId { get; }
        string ProductName { get; }
        string ProductLocale { get; }
        string AppVersion { get; }
        string Platform { get; }
        string OsName { get; }
        string OsVersion { get; }
        string Language { get; }
    }
}
