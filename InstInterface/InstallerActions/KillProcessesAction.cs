using System;
using System.Diagnostics;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Ends the processes started from inside the working folder, so their files can be removed.
    /// </summary>
    public class KillProcessesAction : InstallerAction
    {
        public string WorkingDirectory { get; set; }

        public override bool Do()
        {
            string directory = FullPath(WorkingDirectory);
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (process.MainModule.FileName.StartsWith(directory, StringComparison.OrdinalIgnoreCase))
                    {
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                }
                catch (Exception)
                {
                }
            }
            return true;
        }
    }
}
