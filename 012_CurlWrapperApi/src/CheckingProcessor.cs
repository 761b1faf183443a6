using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Timers;
using BlackListManager;

/// <summary>
/// Owns unmanaged ANSI memory; dispose exactly once to free it.
/// </summary>
internal sealed class Conv : IDisposable {
	private readonly IntPtr text;

	internal Conv(string s) {
		text = Marshal.StringToHGlobalAnsi(s);
	}

	internal IntPtr Text {
		get { return text; }
	}

	public void Dispose() {
		Marshal.FreeHGlobal(text);
	}
}

namespace CurlWrapperApi {
	internal class DnsblCheckerService {
		private DnsblChecker checker;
		private List<string> blacklistBases;
		private int timeout;
		private bool checkerOutdated = true;
		private bool checkerCreated;

		internal void SetTimeout(int timeout) {
			this.timeout = timeout;
			checkerOutdated = true;
		}

		/// <summary>
		/// Rebuilds the checker lazily on the first check after a timeout change, so setting the
		/// timeout costs nothing until a check runs. The first check builds the checker even when
		/// SetTimeout was never called.
		/// </summary>
		internal int Check(string ip) {
			if (checkerOutdated) {
				// The previous checker is disposed before replacement, but only if one was built
				// earlier.
				if (checkerCreated) {
					IDisposable previous = checker;
					if (previous != null) {
						previous.Dispose();
					}
				} else {
					checkerCreated = true;
				}
				checker = DnsblChecker.GetChecker(blacklistBases, timeout);
				checkerOutdated = false;
			}
			return checker.CheckInBases(ip);
		}
	}
}

namespace CppCheckingProcessor {
	internal static class ProcessWatchdog {
		internal static void KillOnElapsed(object source, ElapsedEventArgs e) {
			// Ends this process at once, with no cleanup.
			Process.GetCurrentProcess().Kill();
		}

		internal static void KillWhenWatchedProcessExited(object source, ElapsedEventArgs e) {
			if (TimerKill.process().HasExited) {
				Process.GetCurrentProcess().Kill();
			}
		}
	}
}
