/*
 * Pairs a NotificationKind with one log entry; ZennoBoxNotification groups arrays of these, and
 * both members are set only through the constructor and serialized as kind and data.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;
using CyneRex.ZennoBox.Api.Enums;

namespace CyneRex.ZennoBox.Api.Notification;

public sealed class LogNotification
{
    public LogNotification(NotificationKind kind, LogDto data)
    {
        Kind = kind;
        Data = data;
    }

    /// <summary>
    /// Notification type.
    /// </summary>
    [JsonPropertyName("kind")]
    public NotificationKind Kind { get; }

    [JsonPropertyName("data")]
    public LogDto Data { get; }
}
