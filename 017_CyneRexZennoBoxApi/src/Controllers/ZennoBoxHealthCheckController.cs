using System.Web.Http;

namespace CyneRex.ZennoBox.Api.Controllers;

/// <summary>
/// Answers while the API is up.
/// </summary>
public class ZennoBoxHealthCheckController : ApiController
{
    [HttpGet, Route("api/health")]
    public IHttpActionResult Check()
        => Ok();
}
