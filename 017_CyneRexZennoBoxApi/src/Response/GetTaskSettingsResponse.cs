/*
 * Response wrapping one task's settings under taskSettings; the property is null until a caller
 * assigns it.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;

namespace CyneRex.ZennoBox.Api.Response;

public class GetTaskSettingsResponse
{
    /// <summary>
    /// Task settings.
    /// </summary>
    [JsonPropertyName("taskSettings")]
    public TaskSettingsDto TaskSettings { get; set; } = null!;
}
