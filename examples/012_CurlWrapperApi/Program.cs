using System;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using CppCheckingProcessor;
using CurlWrapperApi;
using Global;

// Usage: CurlWrapperApiExample dnsbl <name server ip:port> <bases, comma-separated> <timeout ms> <ip>...
//        CurlWrapperApiExample watch <process id>
// dnsbl sets the CheckingProcessor/Dnsbl settings (in memory) and prints, for each IP, 1 when a
// base lists it, 0 when none does, -1 when no base answered. watch runs the watchdog timer, which
// ends this process once the watched one has exited.
internal static class Program
{
    private static void Main(string[] args)
    {
        if (args[0] == "watch")
        {
            TimerKill.Watched = Process.GetProcessById(int.Parse(args[1]));
            System.Timers.Timer timer = new System.Timers.Timer(200);
            timer.Elapsed += ProcessWatchdog.KillWhenWatchedProcessExited;
            timer.Start();
            Console.WriteLine("watching {0}", args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        GlobalSettings.Init(false);
        GlobalSettings.Settings.WriteSetting("CheckingProcessor", "Dnsbl", "Server", args[1], false);
        GlobalSettings.Settings.WriteSetting("CheckingProcessor", "Dnsbl", "Bases", args[2], false);
        DnsblCheckerService service = new DnsblCheckerService();
        service.SetTimeout(int.Parse(args[3]));
        for (int i = 4; i < args.Length; i++)
            Console.WriteLine("{0}: {1}", args[i], service.Check(args[i]));
    }
}
