/*
 * Response mapping each requested task id to its stop outcome, a success flag plus any exception.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;

namespace CyneRex.ZennoBox.Api.Response;

public class StopTaskResponse
{
    [JsonPropertyName("results")]
    public Dictionary<Guid, StopTaskResultDto> Results { get; set; } = null!;
}
