using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using DllCheckingProcessor.Checking;
using NLog;

internal sealed class Launcher
{
	private static int firstCounter;

	private static int secondCounter;

	private static int thirdCounter;

	private static Logger logger;

	private static Timer timer;

	static Launcher()
	{
		HandlerRegistry registry = ResourceLoader.buk();
		Stream stream = ResourceLoader.bui();
		registry.apf(stream, "fkbSEBkV9o", null);
	}

	[AsyncStateMachine(typeof(Launcher.LauncherStateMachine))]
	private static Task RunAsync(string[] args)
	{
		object[] parameters = new object[1];
		parameters[0] = args;
		return (Task)ResourceLoader.buk().aks(ResourceLoader.bui(), "U24acBkV:-", parameters);
	}

	internal static void Run(string[] args)
	{
		RunAsync(args).GetAwaiter().GetResult();
	}

	private static void StartStateMachine(ref Launcher.LauncherStateMachine stateMachine)
	{
		stateMachine.Builder.Start(ref stateMachine);
	}

	private sealed class SemaphoreReleaser
	{
		public SemaphoreSlim Gate;

		public Func<Task, int> Continuation;

		internal int ReleaseGate(Task task)
		{
			return this.Gate.Release();
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct LauncherStateMachine : IAsyncStateMachine
	{
		public int State;

		public AsyncTaskMethodBuilder Builder;

		public string[] Args;

		private Launcher.SemaphoreReleaser releaser;

		private ICheckingInteraction interaction;

		private List<ProxyChecker> checkers;

		private List<CurlWrapper> wrappers;

		private List<Task> tasks;

		private TaskAwaiter awaiter;

		private List<ProxyChecker>.Enumerator checkerEnumerator;

		private ProxyChecker currentChecker;

		void IAsyncStateMachine.MoveNext()
		{
			object[] array = new object[1];
			array[0] = this;
			HandlerRegistry registry = ResourceLoader.buk();
			Stream stream = ResourceLoader.bui();
			try
			{
				registry.apf(stream, "", array);
			}
			finally
			{
				this = (Launcher.LauncherStateMachine)array[0];
			}
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
		{
			this.Builder.SetStateMachine(stateMachine);
		}

		private static void AwaitFirst(ref TaskAwaiter awaiter, ref Launcher.LauncherStateMachine stateMachine)
		{
			stateMachine.Builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
		}

		private static void AwaitSecond(ref TaskAwaiter awaiter, ref Launcher.LauncherStateMachine stateMachine)
		{
			stateMachine.Builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
		}
	}

	[Serializable]
	private sealed class Callbacks
	{
		public static readonly Launcher.Callbacks Instance = new Launcher.Callbacks();

		public static TimerCallback TimerHandler;

		public static Func<CurlWrapper, ProxyChecker> CheckerFactory;

		public static Action<Task> TaskDisposer;

		public static Action<ProxyChecker> CheckerDisposer;

		internal void KillProcess(object state)
		{
			Process.GetCurrentProcess().Kill();
		}

		internal ProxyChecker CreateChecker(CurlWrapper wrapper)
		{
			return new ProxyChecker(wrapper);
		}

		internal void DisposeTask(Task task)
		{
			task.Dispose();
		}

		internal void DisposeChecker(ProxyChecker checker)
		{
			checker.Dispose();
		}
	}

	private sealed class WatchdogMonitor
	{
		public int ProcessId;

		internal async Task WatchAsync()
		{
			TimeSpan delay = TimeSpan.FromSeconds(2.0);
			while (WatchdogPolicy.bsp(this.ProcessId))
			{
				await Task.Delay(delay);
			}
			Process.GetCurrentProcess().Kill();
		}
	}
}
