/*
 * Bundles task, log and task-category notifications into one payload. Each array is optional and
 * defaults to null, so a caller can pass just the kinds it has.
 */
using System.Text.Json.Serialization;

namespace CyneRex.ZennoBox.Api.Notification;

public sealed class ZennoBoxNotification
{
    /// <summary>
    /// Omitted arrays stay null rather than empty, so a serializer that ignores nulls, such as
    /// TaskTextJsonFormatter with its default options, leaves them out of the JSON.
    /// </summary>
    public ZennoBoxNotification(TaskNotification[]? taskNotifications = null, LogNotification[]? logNotifications = null, TaskCategoryNotification[]? taskCategoryNotifications = null)
    {
        TaskNotifications          = taskNotifications;
        LogNotifications           = logNotifications;
        TaskCategoryNotifications  = taskCategoryNotifications;
    }

    /// <summary>
    /// Task notification.
    /// </summary>
    [JsonPropertyName("taskNotifications")]
    public TaskNotification[]? TaskNotifications { get; }

    /// <summary>
    /// Log notification.
    /// </summary>
    [JsonPropertyName("logNotifications")]
    public LogNotification[]? LogNotifications { get; }

    /// <summary>
    /// TaskCategory notification.
    /// </summary>
    [JsonPropertyName("taskCategoryNotifications")]
    public TaskCategoryNotification[]? TaskCategoryNotifications { get; }
}
