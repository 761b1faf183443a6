using System;
using System.Globalization;
using System.Reflection;
using CyneRex.OpenMetrics.Amplitude;
using OpenMetrics.Metrics;

/// <summary>
/// What every analytics event reports: the running program (its entry assembly), the system,
/// the culture, and the user id of the metrics.
/// </summary>
internal sealed class AmplitudeStaticInfo : IAmplitudeStaticInfo
{
    public AmplitudeStaticInfo(IMetricsStaticInfo metricsStaticInfo)
    {
        var assembly = Assembly.GetEntryAssembly() ?? typeof(AmplitudeStaticInfo).Assembly;
        UserId = metricsStaticInfo.UserId;
        ProductId = assembly.GetName().Name;
        ProductName = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? ProductId;
        ProductLocale = CultureInfo.CurrentUICulture.Name;
        AppVersion = assembly.GetName().Version.ToString();
        Platform = Environment.Is64BitOperatingSystem ? "x64" : "x86";
        OsName = Environment.OSVersion.Platform.ToString();
        OsVersion = Environment.OSVersion.Version.ToString();
        Language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    }

    public string UserId { get; }
    public string ProductId { get; }
    public string ProductName { get; }
    public string ProductLocale { get; }
    public string AppVersion { get; }
    public string Platform { get; }
    public string OsName { get; }
    public string OsVersion { get; }
    public string Language { get; }
}
