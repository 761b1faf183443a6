using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CyneRex.ZennoBox.Api;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Owin.Hosting;

// Usage: ZennoBoxApiExample [port] [task name]...
// Plays the program that embeds the API: keeps the named tasks in memory (InMemoryServices.cs),
// serves the API on 127.0.0.1, calls each endpoint and prints the answers and the events that
// /sse receives, then serves until Enter.
internal static class Program
{
    private static async Task Main(string[] args)
    {
        var url = $"http://127.0.0.1:{(args.Length > 0 ? args[0] : "9000")}/";
        foreach (var name in args.Length > 1 ? args.Skip(1) : new[] { "Parse site", "Check proxies", "Post comments" })
            InMemoryTasks.Add(name);
        var provider = new ServiceCollection().AddZennoBoxApi<InMemoryTasks, InMemoryManagement>().BuildServiceProvider();

        using (WebApp.Start(url, new WebApiStartup(provider).Configuration))
        using (var client = new HttpClient { BaseAddress = new Uri(url) })
        {
            var events = new StreamReader(await client.GetStreamAsync("sse"));
            _ = Task.Run(async () =>
            {
                string line;
                while ((line = await events.ReadLineAsync()) != null)
                    if (line.Length > 0)
                        Console.WriteLine("/sse: " + line);
            });

            var id = InMemoryTasks.Tasks[0].Id;
            await Call(client, "api/health");
            await Call(client, "api/tasks/list", "{\"pageFilter\":{\"skipCount\":0,\"maxResultCount\":2,\"sortings\":[{\"field\":\"name\",\"sortingOrder\":\"Descending\"}],\"filters\":[{\"field\":\"status\",\"search\":\"Stopped\"}]}}");
            await Call(client, "api/tasks/start", $"{{\"ids\":[\"{id}\"]}}");
            await Call(client, "api/tasks/stop", $"{{\"ids\":[\"{id}\"],\"forceStop\":true}}");
            await Call(client, "api/tasks/settings/set", $"{{\"taskSettings\":{{\"taskId\":\"{id}\",\"triesQuantity\":10,\"maxThreadQuantity\":2,\"executeTimeout\":60}}}}");
            await Call(client, "api/tasks/settings/get", $"{{\"taskId\":\"{id}\"}}");
            await Call(client, "api/tasks/logs", $"{{\"taskIds\":[\"{id}\"]}}");
            await Call(client, "api/tasks/categories");
            await Call(client, "api/tasks/statistics");
            await Call(client, "api/management/settings");
            await Call(client, "api/management/input-settings/open", "");
            await Call(client, "api/tasks/start", "{\"ids\":[]}");
            var swagger = await client.GetStringAsync("swagger/docs/v1");
            Console.WriteLine($"GET /swagger/docs/v1 -> {swagger.Length} characters");

            Console.WriteLine($"Serving on {url}; press Enter to stop.");
            Console.ReadLine();
        }
    }

    private static async Task Call(HttpClient client, string path, string json = null)
    {
        var response = json == null
            ? await client.GetAsync(path)
            : await client.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json"));
        Console.WriteLine($"{(json == null ? "GET" : "POST")} /{path} -> {(int)response.StatusCode}\n{await response.Content.ReadAsStringAsync()}");
    }
}
