using System;
using System.Text.Json.Serialization;
using CyneRex.TaskCore.Common.Enums;

namespace CyneRex.ZennoBox.Api.Dto;

/// <summary>
/// Recursive category tree. Childs holds the subcategories and is passed in as given, so it may be
/// null or empty for a leaf.
/// </summary>
public class TaskCategoryDto
{
    public TaskCategoryDto(Guid categoryId, string name, int count, TaskCategoryKind kind, TaskCategoryDto[] childs)
    {
        CategoryId = categoryId;
        Name       = name;
        Count      = count;
        Kind       = kind;
        Childs     = childs;
    }

    /// <summary>
    /// CategoryId.
    /// </summary>
    [JsonPropertyName("categoryId")]
    public Guid CategoryId { get; set; }

    /// <summary>
    /// Name of category.
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Tasks count in category.
    /// </summary>
    [JsonPropertyName("count")]
    public int Count { get; set; }

    /// <summary>
    /// Kind of category. 
    /// </summary>
    [JsonPropertyName("kind")]
    public TaskCategoryKind Kind { get; set; }


    /// <summary>
    /// Childs category.
    /// </summary>
    [JsonPropertyName("childs")]
    public TaskCategoryDto[] Childs { get; set; }
}
