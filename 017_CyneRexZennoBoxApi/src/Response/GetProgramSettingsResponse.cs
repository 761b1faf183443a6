using System.Text.Json.Serialization;

namespace CyneRex.ZennoBox.Api.Response;

/// <summary>
/// Carries the program-wide cap on how many log entries are kept or shown per task.
/// </summary>
public class GetProgramSettingsResponse
{
    /// <summary>
    /// Max log quantity shown. 
    /// </summary>
    [JsonPropertyName("maxLogQuantityPerTask")]
    public int MaxLogQuantityPerTask { get; set; }
}
