using System.Web.Http;
using System.Web.Http.Description;
using CyneRex.ZennoBox.Api.Abstractions;
using CyneRex.ZennoBox.Api.Response;

namespace CyneRex.ZennoBox.Api.Controllers;

/// <summary>
/// Program-wide settings.
/// </summary>
[RoutePrefix("api/management")]
public class ZennoBoxManagementController : ApiController
{
    private readonly IZennoBoxManagementService _managementService;

    public ZennoBoxManagementController(IZennoBoxManagementService managementService)
    {
        _managementService = managementService;
    }

    [HttpGet, Route("settings"), ResponseType(typeof(GetProgramSettingsResponse))]
    public IHttpActionResult GetProgramSettings()
        => Ok(_managementService.GetProgramSettings());

    [HttpPost, Route("input-settings/open"), ResponseType(typeof(OpenInputSettingsResponse))]
    public IHttpActionResult OpenInputSettings()
        => Ok(_managementService.OpenInputSettings());
}
