using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Timers;
using System.Windows.Forms;
using CommonTypes;
using Global.SettingsManager;
using Global.WcfHelpers;
using Microsoft.Extensions.Hosting;
using NLog;
using ResourceDownloader;
using Timer = System.Timers.Timer;

internal static partial class Launcher
{
	private static Timer exitTimer;

	private static readonly Logger logger = LogManager.GetCurrentClassLogger();

	private static void StartExitTimer()
	{
		exitTimer = new Timer
		{
			AutoReset = false,
			Interval = 8.64E+06
		};
		Timer timer = exitTimer;
		object obj = ExitTimerHandlers.ExitElapsedHandler;
		if (obj == null)
		{
			obj = new ElapsedEventHandler(OnExitTimerElapsed);
			ExitTimerHandlers.ExitElapsedHandler = (ElapsedEventHandler)obj;
		}
		timer.Elapsed += (ElapsedEventHandler)obj;
		exitTimer.Enabled = true;
	}

	private static void OnExitTimerElapsed(object sender, ElapsedEventArgs e)
	{
		Process.GetCurrentProcess().Kill();
	}

	[STAThread]
	private static void Main(string[] args)
	{
		StartupArguments startupArguments = new StartupArguments();
		startupArguments.Arguments = args;
		System.Collections.Generic.List<string> list = startupArguments.Arguments.ToList();
		int num = list.FindIndex((arg) => arg == "-SettingsFolder");
		if (num < 0 || list.Count - 1 == num)
		{
			logger.Debug(ResourceStrings.az(685413322));
			return;
		}
		string setting = list[num + 1];
		list.RemoveRange(num, 2);
		startupArguments.Arguments = list.ToArray();
		SettingsLocationManager.Instance.Init(setting);
		try
		{
			ServiceBootstrapper.dx(new HostBuilder().ConfigureServices(startupArguments.eg).Build().Services);
		}
		catch (Exception exception)
		{
			logger.Error(exception, ResourceStrings.az(685413120));
		}
		try
		{
			logger.Trace(ResourceStrings.az(685413207));
			Global.GlobalSettings.Init(true);
		}
		catch (Exception exception2)
		{
			logger.Error(exception2, ResourceStrings.az(685412999));
		}
		ServiceHost serviceHost = null;
		NetNamedPipeBinding binding = null;
		try
		{
			int port = 0;
			if (startupArguments.Arguments.Any())
			{
				port = int.Parse(startupArguments.Arguments[0]);
			}
			string serverAddress = string.Empty;
			System.Uri[] hostAdresses = new Uri[1]
			{
				new Uri(string.Format(ResourceStrings.az(685413046), serverAddress, port))
			};
			Type hostType = typeof(ResourceDownloader.ResourceDownloadController);
			string[] endPointAdresses = new string[1] { string.Format(ResourceStrings.az(685413074), serverAddress, port) };
			System.TimeSpan timeSpan = new System.TimeSpan(0, 20, 0);
			System.TimeSpan timeSpan2 = new System.TimeSpan(48, 0, 0);
			System.TimeSpan timeSpan3 = new System.TimeSpan(0, 20, 0);
			HostInfo hostInfo = new HostInfo
			{
				HostAdresses = hostAdresses,
				HostType = hostType,
				EndPointAdresses = endPointAdresses,
				EndPointType = typeof(IResourceDownloadController),
				CloseTimeout = timeSpan,
				ReceiveTimeout = timeSpan2,
				SendTimeout = timeSpan3,
				MaxConnections = 500
			};
			if (!WcfHelper.CreateHost(out serviceHost, out binding, hostInfo))
			{
				throw new Exception(ResourceStrings.az(685413096));
			}
		}
		catch (Exception exception3)
		{
			logger.Error(exception3, ResourceStrings.az(685412897));
		}
		try
		{
			int threadCount = Convert.ToInt32(Global.GlobalSettings.Settings.ReadSetting<string>(ResourceStrings.az(685412963), ResourceStrings.az(685412977), ResourceStrings.az(685412739), (object)ResourceStrings.az(685412765), false));
			logger.Trace(string.Format(ResourceStrings.az(685412773), threadCount));
			if (threadCount <= 0)
			{
				threadCount = 1;
			}
			ResourceDownloadController.ThreadCount = threadCount;
		}
		catch (Exception exception4)
		{
			logger.Error(exception4, ResourceStrings.az(685412813));
		}
		try
		{
			if (startupArguments.Arguments.Length > 1)
			{
				ResourceDownloadController.RegisterParent(int.Parse(startupArguments.Arguments[1]));
			}
			if (startupArguments.Arguments.Length > 2)
			{
				ResourceDownloadController.SetTrashFolder(startupArguments.Arguments[2]);
			}
		}
		catch (Exception exception5)
		{
			logger.Error(exception5, ResourceStrings.az(685412860));
		}
		StartExitTimer();
		Application.Run(ResourceDownloadController.Form);
		LogManager.Flush();
	}

	private sealed partial class StartupArguments
	{
		public string[] Arguments;
	}

	private static class ExitTimerHandlers
	{
		public static ElapsedEventHandler ExitElapsedHandler;
	}
}
