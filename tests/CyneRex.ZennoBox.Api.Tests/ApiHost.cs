using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using CyneRex.LogLibrary;
using CyneRex.ZennoBox.Api;
using CyneRex.ZennoBox.Api.Abstractions;
using CyneRex.ZennoBox.Api.Dto;
using CyneRex.ZennoBox.Api.Request;
using CyneRex.ZennoBox.Api.Response;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Owin.Hosting;

namespace CyneRex.ZennoBox.Api.Tests
{
    // Serves the API on a free port of 127.0.0.1 over recording services, as an embedding program would.
    public sealed class ApiHost : IDisposable
    {
        private readonly IDisposable _host;

        public ApiHost()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var provider = new ServiceCollection().AddZennoBoxApi<RecordingTasksService, RecordingManagementService>().BuildServiceProvider();
            Tasks = (RecordingTasksService)provider.GetRequiredService<IZennoBoxApiTasksService>();
            _host = WebApp.Start($"http://127.0.0.1:{port}/", new WebApiStartup(provider).Configuration);
            Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/"), Timeout = TimeSpan.FromSeconds(30) };
        }

        public HttpClient Client { get; }

        public RecordingTasksService Tasks { get; }

        public async Task<(HttpStatusCode Status, string Body)> Send(string path, string json = null)
        {
            var response = json == null
                ? await Client.GetAsync(path)
                : await Client.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json"));
            return (response.StatusCode, await response.Content.ReadAsStringAsync());
        }

        public async Task<JsonElement> Json(string path, string json = null)
        {
            var (status, body) = await Send(path, json);
            Xunit.Assert.True(status == HttpStatusCode.OK, $"{path}: {status} {body}");
            return JsonDocument.Parse(body).RootElement;
        }

        public void Dispose()
        {
            Client.Dispose();
            _host.Dispose();
        }
    }

    public class RecordingTasksService : IZennoBoxApiTasksService
    {
        public static readonly Guid Known = Guid.NewGuid();

        public List<object> Requests { get; } = new List<object>();

        public GetTasksResponse GetTasks(GetTasksRequest request)
        {
            Requests.Add(request);
            return new GetTasksResponse { TotalCount = 7, Tasks = new[] { new TaskDto(Known, "Parse", TaskCore.Common.Enums.TaskStatus.Running, false, 1, 2, 3, 4, true) } };
        }

        public StartTaskResponse StartTasks(StartTaskRequest request)
        {
            Requests.Add(request);
            return new StartTaskResponse { Results = request.Ids.ToDictionary(id => id, id => new StartTaskResultDto { TaskId = id, IsSuccess = id == Known }) };
        }

        public StopTaskResponse StopTasks(StopTaskRequest request)
        {
            Requests.Add(request);
            return new StopTaskResponse { Results = request.Ids.ToDictionary(id => id, id => new StopTaskResultDto { TaskId = id, IsSuccess = true }) };
        }

        public GetTaskSettingsResponse GetTaskSettings(GetTaskSettingsRequest request)
            => request.TaskId == Known ? new GetTaskSettingsResponse { TaskSettings = new TaskSettingsDto { TaskId = Known, TriesQuantity = 5 } } : null;

        public bool SetTaskSettings(SetTaskSettingsRequest request)
        {
            Requests.Add(request);
            return request.TaskSettings.TaskId == Known;
        }

        public GetLogsResponse GetLogs(GetLogsRequest request)
            => new GetLogsResponse { Logs = request.TaskIds.Select(id => new LogDto(1, id, DateTimeOffset.Now, InternalErrorStruct.ErrorType.Error, "failed")).ToArray() };

        public GetTaskCategoriesResponse GetTaskCategories()
            => new GetTaskCategoriesResponse { TaskCategories = new[] { new TaskCategoryDto(Known, "All", 2, TaskCore.Common.Enums.TaskCategoryKind.All, new[] { new TaskCategoryDto(Guid.Empty, "Mine", 1, TaskCore.Common.Enums.TaskCategoryKind.Custom, null) }) } };

        public GetTaskStatisticsResponse GetTaskStatistics()
            => new GetTaskStatisticsResponse { TaskStatistic = new TaskStatisticDto { TasksQuantity = 2, RunningTasksQuantity = 1 } };
    }

    public class RecordingManagementService : IZennoBoxManagementService
    {
        public GetProgramSettingsResponse GetProgramSettings()
            => new GetProgramSettingsResponse { MaxLogQuantityPerTask = 50 };

        public OpenInputSettingsResponse OpenInputSettings()
            => new OpenInputSettingsResponse { Success = false, ErrorMessage = "no window" };
    }
}
