/*
 * Pairs a NotificationKind with one task category, including its nested child categories;
 * ZennoBoxNotification groups arrays of these, and both members are constructor-set and serialized
 * as kind and data.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;
using CyneRex.ZennoBox.Api.Enums;

namespace CyneRex.ZennoBox.Api.Notification;

public sealed class TaskCategoryNotification
{
    public TaskCategoryNotification(NotificationKind kind, TaskCategoryDto data)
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
    public TaskCategoryDto Data { get; }
}
