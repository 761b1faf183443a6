/*
 * Response mapping each requested task id to its start outcome, a success flag plus any exception,
 * under results.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;

namespace CyneRex.ZennoBox.Api.Response;

public class StartTaskResponse
{
    /// <summary>
    /// Results.
    /// </summary>
    [JsonPropertyName("results")]
    public Dictionary<Guid, StartTaskResultDto> Results { get; set; } = null!;
}
