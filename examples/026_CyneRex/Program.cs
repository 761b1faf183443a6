using System;
using System.Diagnostics.Metrics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CyneRex.OpenMetrics.Otlp;
using Microsoft.Extensions.DependencyInjection;
using OpenMetrics.Meters;
using OpenTelemetry.Metrics;

// Usage: OpenMetricsExample <counter> <amount> [<counter> <amount>]...
// Counters are the fields of DiagnosticsSoftwareMetrics (SelectAction, Tool, ...). Starts an OTLP
// collector on 127.0.0.1, exports the counters to it with AddOtlpMetrics, prints what it got.
// The hidden counter names are no valid export names, so a view exports each as "software.<name>".
internal static class Program
{
    private static void Main(string[] args)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        var collector = new HttpListener();
        collector.Prefixes.Add(url);
        collector.Start();
        var received = Task.Run(() =>
        {
            var context = collector.GetContext();
            var body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            context.Response.Close();
            return Tuple.Create(context.Request.Url.AbsolutePath, context.Request.ContentType, body.ToArray());
        });

        var names = new System.Collections.Generic.List<string>();
        var services = new ServiceCollection();
        services.AddOtlpMetrics(url + "v1/metrics", x => x.AddView(i => i.Meter == DiagnosticsSoftwareMetrics.Meter ? new MetricStreamConfiguration { Name = "software." + i.Name } : null));
        using (var provider = services.BuildServiceProvider())
        {
            var meterProvider = provider.GetRequiredService<MeterProvider>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                var counter = (Counter<long>)typeof(DiagnosticsSoftwareMetrics).GetField(args[i]).GetValue(null);
                counter.Add(long.Parse(args[i + 1]));
                names.Add("software." + counter.Name);
            }
            meterProvider.ForceFlush();
        }

        var request = received.Result;
        collector.Close();
        Console.WriteLine("collector got {0} ({1}), {2} bytes", request.Item1, request.Item2, request.Item3.Length);
        var text = Encoding.UTF8.GetString(request.Item3);
        foreach (var name in names)
            Console.WriteLine("{0}: {1}", name, text.Contains(name) ? "exported" : "missing");
    }
}
