using System;
using System.Text.Json.Serialization;
using CyneRex.LogLibrary;

namespace CyneRex.ZennoBox.Api.Dto;

/// <summary>
/// Immutable log entry; Id is a long, and Time keeps its offset so clients see the original zone.
/// </summary>
public sealed class LogDto
{
    public LogDto(long id, Guid taskId, DateTimeOffset time, InternalErrorStruct.ErrorType messageType, string message)
    {
        Id = id;
        TaskId = taskId;
        Time = time;
        MessageType = messageType;
        Message = message;
    }

    /// <summary>
    /// Id.
    /// </summary>
    [JsonPropertyName("id")]
    public long Id { get; }

    /// <summary>
    /// Task id.
    /// </summary>
    [JsonPropertyName("taskId")]
    public Guid TaskId { get; }

    /// <summary>
    /// Time of log.
    /// </summary>
    [JsonPropertyName("time")]
    public DateTimeOffset Time { get; }

    /// <summary>
    /// Message type.
    /// </summary>
    [JsonPropertyName("messageType")]
    public InternalErrorStruct.ErrorType MessageType { get; }

    /// <summary>
    /// Message.
    /// </summary>
    [JsonPropertyName("message")]
    public string Message { get; }
}
