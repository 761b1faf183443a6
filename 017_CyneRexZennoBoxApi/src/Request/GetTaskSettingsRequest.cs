/*
 * Request naming the single task whose settings should be returned, serialized as taskId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace CyneRex.ZennoBox.Api.Request;

public class GetTaskSettingsRequest : IBaseRequest
{
    /// <summary>
    /// Task id.
    /// </summary>
    [Required]
    [JsonPropertyName("taskId")]
    public Guid TaskId { get; set; }
}
