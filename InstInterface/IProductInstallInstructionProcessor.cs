namespace InstInterface
{
    /// <summary>
    /// The installer side that an instruction reports its progress and result to.
    /// </summary>
    public interface IProductInstallInstructionProcessor
    {
        string InstallPath { get; set; }

        string ChosenPath { get; set; }

        bool IsAbortedByUser { get; set; }

        void ReportProgress(string operationName, int progressState, bool writeToLog = true);

        void InstallProcessError(string errorTitile, string errorMessage);

        void InstallProcessDone(bool isSuccess);
    }
}
