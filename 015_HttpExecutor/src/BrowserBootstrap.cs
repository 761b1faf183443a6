/*
 * Starts the worker process. It checks that four switches are present and reads the callback
 * endpoint, parent process id, port and data path from them. It then sets up settings, TLS,
 * assembly lookup, the Chilkat unlock and the thread pool, and only then starts
 * HttpExecutorWorkerService. Run blocks on the worker's task, which never completes normally, so
 * the process ends only when it is killed or an exception escapes.
 */
using System;
using System.Net;
using System.Threading;
using Global;
using Global.Browser;
using NLog;
using Global.SettingsManager.Enums;
using Global.SettingsManager;

internal sealed class BrowserBootstrap
{
    static readonly Logger Log = LogManager.GetCurrentClassLogger();
    
    internal static void Run(string[] args)
    {   
        // All four switches must be present, and a missing one ends Run before any value is read.
        // Returning here also ends Main, so the process exits.
        if (!CmdParser.HasSwitch(args, StringResolver.ResolveString(-41752932))
        || !CmdParser.HasSwitch(args, StringResolver.ResolveString(-41752950))
        || !CmdParser.HasSwitch(args, StringResolver.ResolveString(-41752956))
        || !CmdParser.HasSwitch(args, StringResolver.ResolveString(-41752899)))
        {
            Log.Fatal(StringResolver.ResolveString(-41752927) + string.Join(StringResolver.ResolveString(-41752886), args));
            /* Проверка корректности передачи параметров */
            LogManager.Flush();
            return;
        }

        string endPoint = CmdParser.GetSwitchValue(args, StringResolver.ResolveString(-41752932), null);

        string parentProcessId = CmdParser.GetSwitchValue(args, StringResolver.ResolveString(-41752950), null);

        // uint.Parse and int.Parse below throw on a non-numeric or out-of-range value, and nothing
        // in Run catches that.
        var portNumber = uint.Parse(CmdParser.GetSwitchValue(args, StringResolver.ResolveString(-41752956), null));

        var dataPath = CmdParser.GetSwitchValue(args, StringResolver.ResolveString(-41752899), null);

        SettingsLocationManager.Instance.Init(dataPath);
        GlobalSettings.Init(true);

        // The |= adds TLS 1.1 and 1.2 while keeping whatever protocols were already enabled.
        ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;


        // Adds the Chilkat settings location to the private probing path so assemblies placed
        // there can be found.
        AppDomain.CurrentDomain.AppendPrivatePath(
            SettingsLocationManager.Instance.GetLocation(SettingsType.ChilkatSharp));

        UIVariables.SubscribeAssemblyResolve();

        ChilkatUtils.ChilkatAuth.Instance.Unlock();

        SetThreadPool();

        // SetMinThreads returns false when a minimum exceeds the current maximum, so this second
        // call applies the minimums once the first call has raised the maximums.
        SetThreadPool();

        var worker = HttpExecutorWorkerService.Instance.StartWorker(int.Parse(parentProcessId), endPoint, portNumber);
        worker.Wait();
    }

    static void SetThreadPool()
    {
        // High minimums of 500 worker and 2000 I/O threads let bursts of downloads start without
        // waiting for the pool's gradual thread injection.
        ThreadPool.SetMinThreads(500, 2000);
        ThreadPool.SetMaxThreads(2000, 8000);
    }
}
