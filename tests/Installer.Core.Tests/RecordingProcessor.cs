using System.Collections.Generic;
using InstInterface;

namespace Installer.Core.Tests
{
    /// <summary>
    /// Plays the installation page: records what the instruction reports.
    /// </summary>
    internal class RecordingProcessor : IProductInstallInstructionProcessor
    {
        public List<string> Events { get; } = new List<string>();

        public string InstallPath { get; set; }

        public string ChosenPath { get; set; }

        public bool IsAbortedByUser { get; set; }

        public void ReportProgress(string operationName, int progressState, bool writeToLog = true)
        {
            Events.Add(progressState.ToString());
        }

        public void InstallProcessError(string errorTitile, string errorMessage)
        {
            Events.Add("error " + errorTitile);
        }

        public void InstallProcessDone(bool isSuccess)
        {
            Events.Add("done " + isSuccess);
        }
    }
}
