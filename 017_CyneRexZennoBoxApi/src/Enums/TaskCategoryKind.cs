namespace CyneRex.TaskCore.Common.Enums;

/// <summary>
/// Kind of a task category.
/// </summary>
public enum TaskCategoryKind
{
    All,
    Custom,
    Uncategorized
}
