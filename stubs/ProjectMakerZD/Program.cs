// Stand-in for the project editor program (ProjectMakerZD.exe) that TasksRunner starts and drives:
// hosts IProjectOpener and IPluginLoader through WcfHelper at the addresses TasksRunner calls,
// prints each call it receives and runs until it is ended.
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using CyneRex.InterfacesLibrary.ProjectMaker;
using Global.WcfHelpers;

namespace ProjectMakerZD
{
    public class ProjectMakerService : IProjectOpener, IPluginLoader
    {
        public void IsAlive()
        {
        }

        public void SelectActionInProject(string projectPath, string actionId)
        {
            Console.WriteLine("SelectActionInProject " + projectPath + " " + actionId);
        }

        public void OpenProjects(string[] projectPaths)
        {
            Console.WriteLine("OpenProjects " + string.Join(" ", projectPaths));
        }

        public void OpenProject(string projectPath)
        {
            Console.WriteLine("OpenProject " + projectPath);
        }

        public bool AddPlugin(string pluginPath)
        {
            Console.WriteLine("AddPlugin " + pluginPath);
            return File.Exists(pluginPath);
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("ProjectMakerZD started, pid " + Process.GetCurrentProcess().Id + ": " + string.Join(" ", args));
            ServiceHost opener;
            ServiceHost loader;
            if (!WcfHelper.CreateHost(out opener, Host("net.pipe://localhost/ProjectOpener", "ProjectOpenerZD", typeof(IProjectOpener)))
                || !WcfHelper.CreateHost(out loader, Host("net.pipe://localhost/PluginLoader", "PluginLoader", typeof(IPluginLoader))))
            {
                Console.WriteLine("ProjectMakerZD: services could not be hosted");
                return 1;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static HostInfo Host(string baseAdress, string endPointAdress, Type contract)
        {
            return new HostInfo
            {
                HostAdresses = new[] { new Uri(baseAdress) },
                HostType = typeof(ProjectMakerService),
                EndPointAdresses = new[] { endPointAdress },
                EndPointType = contract
            };
        }
    }
}
