using System;
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Validation.Attributes;

namespace CyneRex.ZennoBox.Api.Dto;

/// <summary>
/// Settings are read from and written to the client; the nullable limits are optional values that
/// can be left unset.
/// </summary>
public class TaskSettingsDto
{
    /// <summary>
    /// TaskId.
    /// </summary>
    [NotNull("TaskId shouldn't be null")]
    [JsonPropertyName("taskId")]
    public Guid TaskId { get; set; }

    /// <summary>
    /// Profile's id.
    /// </summary>
    [JsonPropertyName("profileContainerId")]
    public Guid? ProfileContainerId { get; set; }

    /// <summary>
    /// Quantity of tries.
    /// </summary>
    [JsonPropertyName("triesQuantity")]
    public int TriesQuantity { get; set; }

    /// <summary>
    /// Max thread's quantity.
    /// </summary>
    [JsonPropertyName("maxThreadQuantity")]
    public int MaxThreadQuantity { get; set; }

    /// <summary>
    /// Execution timeout.
    /// </summary>
    [JsonPropertyName("executeTimeout")]
    public int? ExecuteTimeout { get; set; }

    /// <summary>
    /// Max count of success.
    /// </summary>
    [JsonPropertyName("maxCountOfSuccessToStop")]
    public int? MaxCountOfSuccessToStop { get; set; }

    /// <summary>
    /// Max count of fail.
    /// </summary>
    [JsonPropertyName("maxCountOfFailToStop")]
    public int? MaxCountOfFailToStop { get; set; }
}
