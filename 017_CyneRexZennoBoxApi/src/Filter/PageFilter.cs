using System.Text.Json.Serialization;

namespace CyneRex.ZennoBox.Api.Filter;

/// <summary>
/// Every member is nullable; null means that part of paging, sorting or searching is not applied.
/// </summary>
public sealed class PageFilter
{
    public PageFilter(int? skipCount, int? maxResultCount, Sorting[]? sortings, Filter[]? filters, string[]? searchFields, string? search)
    {
        SkipCount = skipCount;
        MaxResultCount = maxResultCount;
        Sortings = sortings;
        Filters = filters;
        SearchFields = searchFields;
        Search = search;
    }

    /// <summary>
    /// How many will skip.
    /// </summary>
    [JsonPropertyName("skipCount")]
    public int? SkipCount { get; }

    /// <summary>
    /// Result count.
    /// </summary>
    [JsonPropertyName("maxResultCount")]
    public int? MaxResultCount { get; }

    /// <summary>
    /// Sortings.
    /// </summary>
    [JsonPropertyName("sortings")]
    public Sorting[]? Sortings { get; }

    /// <summary>
    /// Fiilters.
    /// </summary>
    [JsonPropertyName("filters")]
    public Filter[]? Filters { get; }

    /// <summary>
    /// Fields to search.
    /// </summary>
    [JsonPropertyName("searchFields")]
    public string[]? SearchFields { get; }

    /// <summary>
    /// Search string.
    /// </summary>
    [JsonPropertyName("search")]
    public string? Search { get; }
}
