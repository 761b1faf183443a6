/*
 * Response wrapping a single task statistics object, serialized under taskStatistic; the property
 * is null until a caller assigns it.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;

namespace CyneRex.ZennoBox.Api.Response;

public class GetTaskStatisticsResponse
{
    /// <summary>
    /// Task statistic.
    /// </summary>
    [JsonPropertyName("taskStatistic")]
    public TaskStatisticDto TaskStatistic { get; set; } = null!;
}
