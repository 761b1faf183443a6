// Stand-in for the task runner program (ZennoDroid.exe) that TasksRunner starts and drives:
// hosts ITasksRunner through WcfHelper at the address TasksRunner calls, prints each call it
// receives and runs until it is ended. It has no window: it counts as shown and focused.
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using CyneRex.InterfacesLibrary.ZennoPoster;
using Global.WcfHelpers;

namespace ZennoDroid
{
    public class TasksRunnerService : ITasksRunner
    {
        public void IsAlive()
        {
        }

        public bool RunTask(string[] args)
        {
            Console.WriteLine("RunTask " + string.Join(" ", args));
            return true;
        }

        public bool ZPFormFocus()
        {
            Console.WriteLine("ZPFormFocus");
            return true;
        }

        public bool ProgramShown()
        {
            Console.WriteLine("ProgramShown");
            return true;
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("ZennoDroid started, pid " + Process.GetCurrentProcess().Id + ": " + string.Join(" ", args));
            ServiceHost host;
            var hostInfo = new HostInfo
            {
                HostAdresses = new[] { new Uri("net.pipe://localhost/TasksRunner") },
                HostType = typeof(TasksRunnerService),
                EndPointAdresses = new[] { "TasksRunnerZD" },
                EndPointType = typeof(ITasksRunner)
            };
            if (!WcfHelper.CreateHost(out host, hostInfo))
            {
                Console.WriteLine("ZennoDroid: service could not be hosted");
                return 1;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
