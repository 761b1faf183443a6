using System.Diagnostics;
using System.Threading.Tasks;

namespace CyneRex.VsExt.AssemblyTools
{
	public static class ProcessLauncher
	{
		/// <summary>
		/// Запускает процесс и ждет его завершения; возвращает код завершения и вывод stderr.
		/// </summary>
		public static Task<(int ExitCode, string StdErr)> LaunchProcessAsync(string fileName, string arguments, bool createNoWindow)
		{
			var tcs = new TaskCompletionSource<(int ExitCode, string StdErr)>();
			var process = new Process
			{
				StartInfo = new ProcessStartInfo(fileName, arguments)
				{
					UseShellExecute = false,
					CreateNoWindow = createNoWindow,
					RedirectStandardError = true
				},
				EnableRaisingEvents = true
			};
			Task<string>? stdErr = null;
			process.Exited += (s, e) =>
			{
				tcs.TrySetResult((process.ExitCode, stdErr?.Result ?? ""));
				process.Dispose();
			};
			process.Start();
			stdErr = process.StandardError.ReadToEndAsync();
			return tcs.Task;
		}

		public static Process SimpleLaunch(string fileName, string arguments, bool createNoWindow)
		{
			return Process.Start(new ProcessStartInfo(fileName, arguments)
			{
				UseShellExecute = false,
				CreateNoWindow = createNoWindow
			});
		}
	}
}
