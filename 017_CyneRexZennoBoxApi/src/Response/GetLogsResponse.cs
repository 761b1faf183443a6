/*
 * Response carrying the log entries returned for the requested tasks, serialized as logs.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;

namespace CyneRex.ZennoBox.Api.Response;

public class GetLogsResponse
{
    /// <summary>
    /// Logs.
    /// </summary>
    [JsonPropertyName("logs")]
    public LogDto[] Logs { get; set; } = null!;
}
