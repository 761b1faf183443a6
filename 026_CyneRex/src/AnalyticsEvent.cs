using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// One event of a batch, under the analytics HTTP API's field names.
/// </summary>
internal sealed class AnalyticsEvent
{
    [JsonProperty("event_type")]
    public string EventType { get; set; }

    [JsonProperty("user_id")]
    public string UserId { get; set; }

    [JsonProperty("time")]
    public long Time { get; set; }

    [JsonProperty("session_id")]
    public long SessionId { get; set; }

    [JsonProperty("insert_id")]
    public string InsertId { get; set; }

    [JsonProperty("event_properties")]
    public IReadOnlyDictionary<string, object> EventProperties { get; set; }

    [JsonProperty("user_properties")]
    public Dictionary<string, object> UserProperties { get; set; }

    [JsonProperty("app_version")]
    public string AppVersion { get; set; }

    [JsonProperty("platform")]
    public string Platform { get; set; }

    [JsonProperty("os_name")]
    public string OsName { get; set; }

    [JsonProperty("os_version")]
    public string OsVersion { get; set; }

    [JsonProperty("language")]
    public string Language { get; set; }

    [JsonProperty("ip")]
    public string Ip { get; set; }
}
