/*
 * Holds one immutable field/value pair, set only through the constructor; PageFilter carries an
 * array of these, serialized as field and search.
 */
using System.Text.Json.Serialization;

namespace CyneRex.ZennoBox.Api.Filter;

public sealed class Filter
{
    public Filter(string field, string search)
    {
        Field = field;
        Search = search;
    }

    /// <summary>
    /// Filtering field.
    /// </summary>
    [JsonPropertyName("field")]
    public string Field { get; }

    /// <summary>
    /// Filtering value.
    /// </summary>
    [JsonPropertyName("search")]
    public string Search { get; }
}
