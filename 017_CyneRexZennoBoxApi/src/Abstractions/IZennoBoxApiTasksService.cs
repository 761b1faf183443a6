using CyneRex.ZennoBox.Api.Request;
using CyneRex.ZennoBox.Api.Response;

namespace CyneRex.ZennoBox.Api.Abstractions;

/// <summary>
/// Tasks of the program that embeds the API; the program hands in the implementation.
/// </summary>
public interface IZennoBoxApiTasksService
{
    GetTasksResponse GetTasks(GetTasksRequest request);

    StartTaskResponse StartTasks(StartTaskRequest request);

    StopTaskResponse StopTasks(StopTaskRequest request);

    /// <summary>
    /// Null when the task is unknown.
    /// </summary>
    GetTaskSettingsResponse? GetTaskSettings(GetTaskSettingsRequest request);

    /// <summary>
    /// False when the task is unknown.
    /// </summary>
    bool SetTaskSettings(SetTaskSettingsRequest request);

    GetLogsResponse GetLogs(GetLogsRequest request);

    GetTaskCategoriesResponse GetTaskCategories();

    GetTaskStatisticsResponse GetTaskStatistics();
}
