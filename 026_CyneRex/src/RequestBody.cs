using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// One batch for the analytics HTTP API: the key and the events.
/// </summary>
internal sealed class RequestBody
{
    [JsonProperty("api_key")]
    public string ApiKey { get; set; }

    [JsonProperty("events")]
    public List<AnalyticsEvent> Events { get; set; }
}
