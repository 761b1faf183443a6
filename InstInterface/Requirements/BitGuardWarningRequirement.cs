using System.Diagnostics;

namespace InstInterface.Requirements
{
    /// <summary>
    /// Warns when the BitGuard program, which blocks other programs, is running.
    /// </summary>
    public class BitGuardWarningRequirement : ProductRequirement
    {
        public override string WarningText => "BitGuard is running on this computer and may block the program: remove it.";

        public override void Define()
        {
            IsAvailable = Process.GetProcessesByName("BitGuard").Length == 0;
        }
    }
}
