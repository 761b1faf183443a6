using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using CyneRex.ZennoBox.Api.Enums;
using CyneRex.ZennoBox.Api.Request;
using CyneRex.ZennoBox.Api.Response;
using Xunit;

namespace CyneRex.ZennoBox.Api.Tests
{
    public class ApiTests : IClassFixture<ApiHost>
    {
        private readonly ApiHost _api;

        public ApiTests(ApiHost api)
        {
            _api = api;
        }

        [Fact]
        public async Task ListTasks_HandsThePageFilterOnAndAnswersCamelCaseWithEnumNames()
        {
            var json = await _api.Json("api/tasks/list", "{\"pageFilter\":{\"skipCount\":1,\"maxResultCount\":2,\"sortings\":[{\"field\":\"name\",\"sortingOrder\":\"Descending\"}],\"filters\":[{\"field\":\"status\",\"search\":\"Running\"}],\"searchFields\":[\"name\"],\"search\":\"Par\"}}");

            var filter = _api.Tasks.Requests.OfType<GetTasksRequest>().Last().PageFilter;
            Assert.Equal("1 2 name Descending status Running name Par", $"{filter.SkipCount} {filter.MaxResultCount} {filter.Sortings[0].Field} {filter.Sortings[0].SortingOrder} {filter.Filters[0].Field} {filter.Filters[0].Search} {filter.SearchFields[0]} {filter.Search}");
            Assert.Equal(7, json.GetProperty("totalCount").GetInt32());
            Assert.Equal("Running", json.GetProperty("tasks")[0].GetProperty("status").GetString());
        }

        [Fact]
        public async Task StartAndStop_ReachTheServiceWithTheIdsAndForce()
        {
            var other = Guid.NewGuid();
            var started = await _api.Json("api/tasks/start", $"{{\"ids\":[\"{RecordingTasksService.Known}\",\"{other}\"]}}");
            await _api.Json("api/tasks/stop", $"{{\"ids\":[\"{other}\"],\"forceStop\":true}}");

            Assert.True(started.GetProperty("results").GetProperty(RecordingTasksService.Known.ToString()).GetProperty("isSuccess").GetBoolean());
            Assert.False(started.GetProperty("results").GetProperty(other.ToString()).GetProperty("isSuccess").GetBoolean());
            var stop = _api.Tasks.Requests.OfType<StopTaskRequest>().Last();
            Assert.True(stop.ForceStop);
            Assert.Equal(other, stop.Ids.Single());
        }

        [Fact]
        public async Task TaskSettings_AreReadAndWrittenAndAnUnknownTaskIsNotFound()
        {
            var settings = await _api.Json("api/tasks/settings/get", $"{{\"taskId\":\"{RecordingTasksService.Known}\"}}");
            var unknown = await _api.Send("api/tasks/settings/get", $"{{\"taskId\":\"{Guid.NewGuid()}\"}}");
            var set = await _api.Send("api/tasks/settings/set", $"{{\"taskSettings\":{{\"taskId\":\"{RecordingTasksService.Known}\",\"triesQuantity\":3,\"maxThreadQuantity\":2,\"executeTimeout\":60}}}}");

            Assert.Equal(5, settings.GetProperty("taskSettings").GetProperty("triesQuantity").GetInt32());
            Assert.False(settings.GetProperty("taskSettings").TryGetProperty("executeTimeout", out _));
            Assert.Equal(HttpStatusCode.NotFound, unknown.Status);
            Assert.Equal(HttpStatusCode.OK, set.Status);
            var written = _api.Tasks.Requests.OfType<SetTaskSettingsRequest>().Last().TaskSettings;
            Assert.Equal("3 2 60", $"{written.TriesQuantity} {written.MaxThreadQuantity} {written.ExecuteTimeout}");
        }

        [Fact]
        public async Task InvalidRequests_AreRefusedWithTheValidationMessages()
        {
            var calls = _api.Tasks.Requests.Count;
            var start = await _api.Send("api/tasks/start", "{\"ids\":[]}");
            var logs = await _api.Send("api/tasks/logs", "{}");
            var stop = await _api.Send("api/tasks/stop", "null");
            var set = await _api.Send("api/tasks/settings/set", "{\"taskSettings\":null}");

            Assert.Equal(HttpStatusCode.BadRequest, start.Status);
            Assert.Contains("Collection of tasks\\u0027 ids shouldn\\u0027t be empty", start.Body);
            Assert.Equal(HttpStatusCode.BadRequest, logs.Status);
            Assert.Contains("Collection of tasks\\u0027 ids shouldn\\u0027t be empty", logs.Body);
            Assert.Equal(HttpStatusCode.BadRequest, stop.Status);
            Assert.Contains("Request shouldn\\u0027t be null", stop.Body);
            Assert.Equal(HttpStatusCode.BadRequest, set.Status);
            Assert.Contains("Settings shouldn\\u0027t be null", set.Body);
            Assert.Contains("The TaskSettings field is required.", set.Body);
            Assert.Equal(calls, _api.Tasks.Requests.Count);
        }

        [Fact]
        public async Task LogsCategoriesStatisticsAndProgramSettings_Answer()
        {
            var logs = await _api.Json("api/tasks/logs", $"{{\"taskIds\":[\"{RecordingTasksService.Known}\"]}}");
            var statistics = await _api.Json("api/tasks/statistics");
            var programSettings = await _api.Json("api/management/settings");
            var input = await _api.Json("api/management/input-settings/open", "");
            var health = await _api.Send("api/health");
            var categories = await (await _api.Client.GetAsync("api/tasks/categories")).Content
                .ReadAsAsync<GetTaskCategoriesResponse>(new[] { new TaskTextJsonFormatter() });

            Assert.Equal("Error", logs.GetProperty("logs")[0].GetProperty("messageType").GetString());
            Assert.Equal(1, statistics.GetProperty("taskStatistic").GetProperty("runningTasksQuantity").GetInt32());
            Assert.Equal(50, programSettings.GetProperty("maxLogQuantityPerTask").GetInt32());
            Assert.Equal("no window", input.GetProperty("errorMessage").GetString());
            Assert.Equal(HttpStatusCode.OK, health.Status);
            Assert.Equal(RecordingTasksService.Known, categories.TaskCategories[0].CategoryId);
            Assert.Equal("Mine", categories.TaskCategories[0].Childs[0].Name);
        }

        [Fact]
        public async Task Sse_ClientReceivesTheEventsSentToAll()
        {
            using (var response = await _api.Client.GetAsync("sse", HttpCompletionOption.ResponseHeadersRead))
            using (var reader = new StreamReader(await response.Content.ReadAsStreamAsync(), Encoding.UTF8))
            {
                Assert.Equal("text/event-stream", response.Content.Headers.ContentType.MediaType);
                Assert.StartsWith("connected: ", await ReadLine(reader));

                TaskSseMessageHandler.SendEventToAll("{\"taskNotifications\":[]}");

                Assert.Equal("event: message", await ReadLine(reader));
                Assert.Equal("data: {\"taskNotifications\":[]}", await ReadLine(reader));
            }
        }

        [Fact]
        public async Task SwaggerDocument_NamesThePropertiesInCamelCase()
        {
            var definitions = (await _api.Json("swagger/docs/v1")).GetProperty("definitions");

            Assert.True(definitions.GetProperty("OpenInputSettingsResponse").GetProperty("properties").TryGetProperty("errorMessage", out _));
            Assert.True(definitions.GetProperty("StopTaskRequest").GetProperty("properties").TryGetProperty("forceStop", out _));
        }

        private static async Task<string> ReadLine(StreamReader reader)
        {
            var line = reader.ReadLineAsync();
            Assert.Same(line, await Task.WhenAny(line, Task.Delay(TimeSpan.FromSeconds(10))));
            return await line;
        }
    }
}
