namespace CyneRex.ZennoBox.Api.Enums;

/// <summary>
/// Direction of a sorting.
/// </summary>
public enum SortingOrder
{
    Ascending,
    Descending
}
