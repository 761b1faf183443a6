/*
 * Request listing the tasks to start by id; NotEmptyCollection fails validation unless the ids
 * array holds at least one id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Validation.Attributes;

namespace CyneRex.ZennoBox.Api.Request;

public sealed class StartTaskRequest : IBaseRequest
{
    /// <summary>
    /// Task's ids.
    /// </summary>
    [NotEmptyCollection("Collection of tasks' ids shouldn't be empty")]
    [JsonPropertyName("ids")]
    public Guid[] Ids { get; set; } = null!;
}
