using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using CommonTypes;
using DllCheckingProcessor.Checking;
using Global;
using Global.WcfHelpers;

// Usage: CheckingProcessorExample <echo page url> <ip:port>...
// Hosts the checking processor, feeds it the proxies as its client does and prints the first
// requests that it hands to the checking unit (018's launcher, which sends them through the
// proxies), then the queue size the client reads.
internal static class Program
{
    private static void Main(string[] args)
    {
        GlobalSettings.Init(true);
        var unit = CheckingProcessor.Init(Process.GetCurrentProcess().Id, 1);
        WcfHelper.CreateChannel(out WcfKeeper<ICheckingProcessor> keeper, new ChannelInfo { EndPointAdress = "net.pipe://localhost/PC1/Worker1", ConnectTriesCount = 3 });
        var processor = keeper.Service;
        processor.SetInitInfo(Process.GetCurrentProcess().Id, Environment.CurrentDirectory);
        processor.SetSettings(new CheckingProcessorSettings { ThreadCount = 10, MaxCheckProcCount = 10 });
        processor.SetState(new CheckingProcessorState { WorkState = CheckingProcessorState.WorkStateEnum.Ready, HostIPs = new List<IPAddress>(), CurrentScriptAddressHttp = args[0], CurrentScriptAddressHttps = args[0].Replace("http:", "https:") });
        var settings = ProxySettings.CreatePredefined(ProvidedProxyTypeEnum.Public);
        processor.SetTasks(args.Skip(1).Select((proxy, i) => new ProxyData { Id = i, Ip = IPAddress.Parse(proxy.Split(':')[0]), Port = int.Parse(proxy.Split(':')[1]), Settings = settings }).ToList());
        Console.WriteLine("queued: {0}", processor.GetTaskSize());

        List<CurlWrapper> requests;
        while ((requests = unit.GetTasks()).Count == 0)
            Thread.Sleep(200);
        foreach (var request in requests)
            Console.WriteLine("to the checking unit: {0}:{1} (type {2}) GET {3} referer={4} cookie={5}", request.ProxyAddress, request.Port, request.ProxyType, request.TargetAddress, request.Referer, request.Cookie);
        Console.WriteLine("in work: {0}, waiting in queue: {1}", processor.GetTaskSize(), processor.TasksCount());
        keeper.Close();
        Environment.Exit(0);
    }
}
