using CyneRex.ZennoBox.Api.Response;

namespace CyneRex.ZennoBox.Api.Abstractions;

/// <summary>
/// Program-wide operations of the program that embeds the API; the program hands in the implementation.
/// </summary>
public interface IZennoBoxManagementService
{
    GetProgramSettingsResponse GetProgramSettings();

    OpenInputSettingsResponse OpenInputSettings();
}
