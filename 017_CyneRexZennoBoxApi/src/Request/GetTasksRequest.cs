/*
 * Request for the task list, carrying an optional page filter that stays null when omitted from
 * the JSON.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Filter;

namespace CyneRex.ZennoBox.Api.Request;

public class GetTasksRequest : IBaseRequest
{
    /// <summary>
    /// Pagination.
    /// </summary>
    [JsonPropertyName("pageFilter")]
    public PageFilter? PageFilter { get; set; }
}
