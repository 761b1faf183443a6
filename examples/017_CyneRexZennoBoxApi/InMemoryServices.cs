using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using CyneRex.LogLibrary;
using CyneRex.TaskCore.Common.Enums;
using CyneRex.ZennoBox.Api;
using CyneRex.ZennoBox.Api.Abstractions;
using CyneRex.ZennoBox.Api.Dto;
using CyneRex.ZennoBox.Api.Enums;
using CyneRex.ZennoBox.Api.Notification;
using CyneRex.ZennoBox.Api.Request;
using CyneRex.ZennoBox.Api.Response;

// The embedding program's side of the API: its tasks, settings and logs, kept in memory.
internal class InMemoryTasks : IZennoBoxApiTasksService
{
    public static readonly List<TaskDto> Tasks = new();
    private static readonly Dictionary<Guid, TaskSettingsDto> Settings = new();
    private static readonly List<LogDto> Logs = new();
    private static readonly JsonSerializerOptions Json = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        Converters = { new JsonStringEnumConverter() }
    };

    public static void Add(string name)
    {
        var task = new TaskDto(Guid.NewGuid(), name, TaskStatus.Stopped, true, 0, 0, 0, 1, false);
        Tasks.Add(task);
        Settings[task.Id] = new TaskSettingsDto { TaskId = task.Id, TriesQuantity = 1, MaxThreadQuantity = 1 };
    }

    public GetTasksResponse GetTasks(GetTasksRequest request)
    {
        var filter = request.PageFilter;
        IEnumerable<TaskDto> tasks = Tasks;
        foreach (var f in filter?.Filters ?? Enumerable.Empty<CyneRex.ZennoBox.Api.Filter.Filter>())
            tasks = tasks.Where(t => string.Equals(Value(t, f.Field), f.Search, StringComparison.OrdinalIgnoreCase));
        if (filter?.Search != null)
            tasks = tasks.Where(t => (filter.SearchFields ?? new[] { "name" }).Any(field => Value(t, field).IndexOf(filter.Search, StringComparison.OrdinalIgnoreCase) >= 0));
        foreach (var s in (filter?.Sortings ?? Enumerable.Empty<CyneRex.ZennoBox.Api.Filter.Sorting>()).Reverse())
            tasks = s.SortingOrder == SortingOrder.Ascending ? tasks.OrderBy(t => Value(t, s.Field)) : tasks.OrderByDescending(t => Value(t, s.Field));
        var found = tasks.ToArray();
        return new GetTasksResponse { TotalCount = found.Length, Tasks = found.Skip(filter?.SkipCount ?? 0).Take(filter?.MaxResultCount ?? int.MaxValue).ToArray() };
    }

    public StartTaskResponse StartTasks(StartTaskRequest request)
        => new() { Results = request.Ids.Distinct().ToDictionary(id => id, id => new StartTaskResultDto { TaskId = id, IsSuccess = SetStatus(id, TaskStatus.Running, "started") }) };

    public StopTaskResponse StopTasks(StopTaskRequest request)
        => new() { Results = request.Ids.Distinct().ToDictionary(id => id, id => new StopTaskResultDto { TaskId = id, IsSuccess = SetStatus(id, TaskStatus.Stopped, request.ForceStop ? "stopped by force" : "stopped") }) };

    public GetTaskSettingsResponse GetTaskSettings(GetTaskSettingsRequest request)
        => Settings.TryGetValue(request.TaskId, out var settings) ? new GetTaskSettingsResponse { TaskSettings = settings } : null;

    public bool SetTaskSettings(SetTaskSettingsRequest request)
    {
        if (!Settings.ContainsKey(request.TaskSettings.TaskId))
            return false;
        Settings[request.TaskSettings.TaskId] = request.TaskSettings;
        return true;
    }

    public GetLogsResponse GetLogs(GetLogsRequest request)
        => new() { Logs = Logs.Where(l => request.TaskIds.Contains(l.TaskId)).ToArray() };

    public GetTaskCategoriesResponse GetTaskCategories()
        => new() { TaskCategories = new[] { new TaskCategoryDto(Guid.Empty, "All", Tasks.Count, TaskCategoryKind.All, new[] { new TaskCategoryDto(Guid.NewGuid(), "Uncategorized", Tasks.Count, TaskCategoryKind.Uncategorized, null) }) } };

    public GetTaskStatisticsResponse GetTaskStatistics()
        => new() { TaskStatistic = new TaskStatisticDto { TasksQuantity = Tasks.Count, RunningTasksQuantity = Tasks.Count(t => t.Status == TaskStatus.Running), SuccesQuantity = Tasks.Sum(t => t.SuccesQuantity), TriesQuantity = Tasks.Sum(t => t.TriesQuantity) } };

    private static string Value(TaskDto task, string field)
        => typeof(TaskDto).GetProperty(field, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)?.GetValue(task)?.ToString() ?? "";

    private static bool SetStatus(Guid id, TaskStatus status, string message)
    {
        var index = Tasks.FindIndex(t => t.Id == id);
        if (index < 0)
            return false;
        var task = Tasks[index] = new TaskDto(id, Tasks[index].Name, status, status == TaskStatus.Stopped, Tasks[index].SuccesQuantity, Tasks[index].TriesQuantity, status == TaskStatus.Running ? 1 : 0, Tasks[index].MaxThreadsQuantity, true);
        var log = new LogDto(Logs.Count + 1, id, DateTimeOffset.Now, InternalErrorStruct.ErrorType.Message, $"{task.Name} {message}");
        Logs.Add(log);
        TaskSseMessageHandler.SendEventToAll(JsonSerializer.Serialize(new ZennoBoxNotification(new[] { new TaskNotification(NotificationKind.Changed, task) }, new[] { new LogNotification(NotificationKind.Added, log) }), Json));
        return true;
    }
}

internal class InMemoryManagement : IZennoBoxManagementService
{
    public GetProgramSettingsResponse GetProgramSettings()
        => new() { MaxLogQuantityPerTask = 100 };

    public OpenInputSettingsResponse OpenInputSettings()
        => new() { Success = false, ErrorMessage = "This program has no input settings window." };
}
