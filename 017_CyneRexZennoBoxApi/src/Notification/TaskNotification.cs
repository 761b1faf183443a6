/*
 * Pairs a NotificationKind with one task snapshot; ZennoBoxNotification groups arrays of these,
 * and both members are set only through the constructor and serialized as kind and data.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;
using CyneRex.ZennoBox.Api.Enums;

namespace CyneRex.ZennoBox.Api.Notification;

public sealed class TaskNotification 
{
    public TaskNotification(NotificationKind kind, TaskDto data)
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
    public TaskDto Data { get; }
}
