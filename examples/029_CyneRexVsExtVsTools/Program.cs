using System;
using System.IO;
using CyneRex.VsExt.VsTools;

// Lists the projects and the solution configurations of the .sln file given, through
// Microsoft.Build's solution parser.
internal static class Program
{
    private static void Main(string[] args)
    {
        Console.WriteLine("Projects:");
        foreach (var project in VisualStudioTools.ListProjects(Path.GetFullPath(args[0])))
        {
            Console.WriteLine("  " + project);
        }
        Console.WriteLine("Configurations:");
        foreach (var configuration in VisualStudioTools.ListConfigurations(Path.GetFullPath(args[0])))
        {
            Console.WriteLine("  " + configuration);
        }
    }
}
