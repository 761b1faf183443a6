namespace Diagnostic.DataCollectors
{
    using DiagnosticTools.DataTypes;
    using System.Collections.Generic;
    using System.IO;

    public static class StackTracesCollector
    {
        /// <summary>
        /// The stack traces that each program leaves in {InstallDir}\Progs\StackTraces.
        /// </summary>
        public static void CopyStackTraces(string path, Dictionary<ZPData, object> zpData)
        {
            foreach (var program in SoftwareInfoCollector.GetPrograms(zpData))
            {
                SoftwareInfoCollector.CopyFolder(Path.Combine(program.InstallDir, "Progs", "StackTraces"), Path.Combine(path, "StackTraces", SoftwareInfoCollector.GetFolderName(program)));
            }
        }
    }
}
