/*
 * Request naming the tasks whose logs are wanted; NotEmptyCollection fails validation for a null
 * or empty taskIds array.
 */
using System;
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Validation.Attributes;

namespace CyneRex.ZennoBox.Api.Request;

public class GetLogsRequest : IBaseRequest
{
    /// <summary>
    /// Task's ids.
    /// </summary>
    [NotEmptyCollection("Collection of tasks' ids shouldn't be empty")]
    [JsonPropertyName("taskIds")]
    public Guid[] TaskIds { get; set; } = null!;
}
