namespace CyneRex.ZennoBox.Api.Enums;

/// <summary>
/// How the data of a notification changed.
/// </summary>
public enum NotificationKind
{
    Added,
    Changed,
    Removed
}
