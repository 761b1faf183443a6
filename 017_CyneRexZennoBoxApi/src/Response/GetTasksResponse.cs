using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;
using CyneRex.ZennoBox.Api.Filter;

namespace CyneRex.ZennoBox.Api.Response;

/// <summary>
/// TotalCount is the count across the whole program, not the length of Tasks, so a client can page
/// through the results.
/// </summary>
public class GetTasksResponse
{
    /// <summary>
    /// Total count of tasks in program.
    /// </summary>
    [JsonPropertyName("totalCount")]
    public int TotalCount { get; set; }

    /// <summary>
    /// Tasks.
    /// </summary>
    [JsonPropertyName("tasks")]
    public TaskDto[] Tasks { get; set; } = null!;
}
