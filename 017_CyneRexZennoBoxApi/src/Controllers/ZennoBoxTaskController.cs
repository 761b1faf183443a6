using System.Web.Http;
using System.Web.Http.Description;
using CyneRex.ZennoBox.Api.Abstractions;
using CyneRex.ZennoBox.Api.Request;
using CyneRex.ZennoBox.Api.Response;

namespace CyneRex.ZennoBox.Api.Controllers;

/// <summary>
/// Lists, starts and stops tasks, and reads and writes their settings, logs, categories and statistics.
/// </summary>
[RoutePrefix("api/tasks")]
public class ZennoBoxTaskController : ApiController
{
    private readonly IZennoBoxApiTasksService _tasksService;

    public ZennoBoxTaskController(IZennoBoxApiTasksService tasksService)
    {
        _tasksService = tasksService;
    }

    [HttpPost, Route("list"), ResponseType(typeof(GetTasksResponse))]
    public IHttpActionResult GetTasks(GetTasksRequest? request)
    {
        if (!IsValid(request))
            return BadRequest(ModelState);

        return Ok(_tasksService.GetTasks(request!));
    }

    [HttpPost, Route("start"), ResponseType(typeof(StartTaskResponse))]
    public IHttpActionResult StartTasks(StartTaskRequest? request)
    {
        if (!IsValid(request))
            return BadRequest(ModelState);

        return Ok(_tasksService.StartTasks(request!));
    }

    [HttpPost, Route("stop"), ResponseType(typeof(StopTaskResponse))]
    public IHttpActionResult StopTasks(StopTaskRequest? request)
    {
        if (!IsValid(request))
            return BadRequest(ModelState);

        return Ok(_tasksService.StopTasks(request!));
    }

    [HttpPost, Route("settings/get"), ResponseType(typeof(GetTaskSettingsResponse))]
    public IHttpActionResult GetTaskSettings(GetTaskSettingsRequest? request)
    {
        if (!IsValid(request))
            return BadRequest(ModelState);

        var response = _tasksService.GetTaskSettings(request!);
        return response == null ? NotFound() : Ok(response);
    }

    [HttpPost, Route("settings/set")]
    public IHttpActionResult SetTaskSettings(SetTaskSettingsRequest? request)
    {
        if (!IsValid(request))
            return BadRequest(ModelState);

        return _tasksService.SetTaskSettings(request!) ? Ok() : NotFound();
    }

    [HttpPost, Route("logs"), ResponseType(typeof(GetLogsResponse))]
    public IHttpActionResult GetLogs(GetLogsRequest? request)
    {
        if (!IsValid(request))
            return BadRequest(ModelState);

        return Ok(_tasksService.GetLogs(request!));
    }

    [HttpGet, Route("categories"), ResponseType(typeof(GetTaskCategoriesResponse))]
    public IHttpActionResult GetTaskCategories()
        => Ok(_tasksService.GetTaskCategories());

    [HttpGet, Route("statistics"), ResponseType(typeof(GetTaskStatisticsResponse))]
    public IHttpActionResult GetTaskStatistics()
        => Ok(_tasksService.GetTaskStatistics());

    /// <summary>
    /// A body of null is refused like a body that fails its attributes.
    /// </summary>
    private bool IsValid(IBaseRequest? request)
    {
        if (request == null)
            ModelState.AddModelError(nameof(request), "Request shouldn't be null");
        return ModelState.IsValid;
    }
}
