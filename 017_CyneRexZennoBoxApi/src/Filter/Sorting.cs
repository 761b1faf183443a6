/*
 * Holds one immutable sort instruction, a field name plus a SortingOrder, set only through the
 * constructor; PageFilter carries an array of these, serialized as field and sortingOrder.
 */
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Enums;

namespace CyneRex.ZennoBox.Api.Filter;

public sealed class Sorting
{
    public Sorting(string field, SortingOrder sortingOrder)
    {
        Field = field;
        SortingOrder = sortingOrder;
    }

    /// <summary>
    /// Sorting field.
    /// </summary>
    [JsonPropertyName("field")]
    public string Field { get; }

    /// <summary>
    /// Sortinf order.
    /// </summary>
    [JsonPropertyName("sortingOrder")]
    public SortingOrder SortingOrder { get; }
}
