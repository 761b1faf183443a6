namespace CyneRex.ZennoBox.Api.Response;

/// <summary>
/// Reports whether opening the input settings succeeded; ErrorMessage is null when it did.
/// </summary>
public class OpenInputSettingsResponse
{
    /// <summary>
    ///     Success.
    /// </summary>
    public bool Success { get; set; }

    /// <summary>
    ///     Error message.
    /// </summary>
    public string? ErrorMessage { get; set; }
}
