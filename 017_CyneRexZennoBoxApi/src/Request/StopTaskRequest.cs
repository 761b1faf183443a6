/*
 * Request listing the tasks to stop by id, which NotEmptyCollection requires to be a non-empty
 * array, plus a forceStop flag that stays false when omitted.
 */
using System;
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Validation.Attributes;

namespace CyneRex.ZennoBox.Api.Request;

public class StopTaskRequest : IBaseRequest
{
    /// <summary>
    /// Task's ids.
    /// </summary>
    [NotEmptyCollection("Collection of tasks' ids shouldn't be empty")]
    [JsonPropertyName("ids")]
    public Guid[] Ids { get; set; } = null!;

    /// <summary>
    /// Force stop.
    /// </summary>
    [JsonPropertyName("forceStop")]
    public bool ForceStop { get; set; }
}
