namespace CyneRex.TaskCore.Common.Enums;

/// <summary>
/// State of a task.
/// </summary>
public enum TaskStatus
{
    Stopped,
    Running
}
