/*
 * Request wrapping the settings to apply to one task; Required and NotNull both reject a missing
 * taskSettings object, each with its own error message.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;
using CyneRex.ZennoBox.Api.Validation.Attributes;

namespace CyneRex.ZennoBox.Api.Request;

public sealed class SetTaskSettingsRequest : IBaseRequest
{
    /// <summary>
    /// Task settings.
    /// </summary>
    [Required]
    [NotNull("Settings shouldn't be null")]
    [JsonPropertyName("taskSettings")]
    public TaskSettingsDto TaskSettings { get; set; } = null!;
}
