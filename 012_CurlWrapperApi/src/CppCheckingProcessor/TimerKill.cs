using System.Diagnostics;

namespace CppCheckingProcessor {
	/// <summary>
	/// The process watched by ProcessWatchdog.KillWhenWatchedProcessExited, set by the program
	/// that starts the timer.
	/// </summary>
	internal static class TimerKill {
		internal static Process Watched;

		internal static Process process() {
			return Watched;
		}
	}
}
