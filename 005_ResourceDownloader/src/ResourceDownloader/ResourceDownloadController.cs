using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using CommonTypes;
using CyneRex.InterfacesLibrary.Enums.Http;
using Gecko;
using Gecko.Interfaces;
using Global.Browser;
using Global.Threads;
using Global.WcfHelpers;
using NLog;
using Timer = System.Timers.Timer;

namespace ResourceDownloader
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
	public partial class ResourceDownloadController : IResourceDownloadController, CyneRex.InterfacesLibrary.IWcfService
	{
		private readonly Dictionary<int, Tuple<string, byte[], int, bool>> results;

		private readonly ConcurrentDictionary<int, bool> pendingIndexes;

		private static Timer parentCheckTimer;

		private static bool parentCheckStarted;

		private static readonly Logger logger;

		private volatile int lastIndex;

		private volatile int queuedCount;

		private int returnedCount;

		private readonly object resultsLock;

		private static readonly ControllerForm form;

		private static string trashFolder;

		private static readonly object parentsLock;

		private static readonly ThreadHell workers;

		private static List<int> parents;

		private static WindowlessWebView browser;

		public static int ThreadCount
		{
			set
			{
				logger.Trace(ResourceStrings.az(685413532) + value);
				workers.MaxCount = value + 20;
			}
		}

		public static List<int> Parents
		{
			get
			{
				return parents;
			}
			set
			{
				parents = value;
			}
		}

		public static ControllerForm Form => form;

		public static WindowlessWebView Browser
		{
			get
			{
				return browser;
			}
			set
			{
				browser = value;
			}
		}

		public static string TrashFolder
		{
			get
			{
				return trashFolder;
			}
			set
			{
				trashFolder = value;
				trashFolder += ResourceStrings.az(685413585);
				if (Directory.Exists(trashFolder))
				{
					Directory.Delete(trashFolder, recursive: true);
				}
				Directory.CreateDirectory(trashFolder);
			}
		}

		public ResourceDownloadController()
		{
			results = new Dictionary<int, Tuple<string, byte[], int, bool>>();
			pendingIndexes = new ConcurrentDictionary<int, bool>();
			resultsLock = new object();
		}

		private static void StartParentCheck()
		{
			logger.Trace(ResourceStrings.az(685413602));
			parentCheckTimer = new Timer
			{
				AutoReset = true,
				Interval = 4000.0
			};
			Timer timer = parentCheckTimer;
			object obj = ParentCheckHandlers.parentCheckHandler;
			if (obj == null)
			{
				obj = new ElapsedEventHandler(CheckParents);
				ParentCheckHandlers.parentCheckHandler = (ElapsedEventHandler)obj;
			}
			timer.Elapsed += (ElapsedEventHandler)obj;
			parentCheckTimer.Enabled = true;
			parentCheckTimer.Start();
		}

		private static void CheckParents(object sender, EventArgs e)
		{
			lock (parentsLock)
			{
				bool anyAlive = false;
				for (int num = Parents.Count - 1; num >= 0; num--)
				{
					int id = Parents[num];
					Process process = null;
					try
					{
						process = Process.GetProcessById(id);
					}
					catch (Exception ex)
					{
						logger.Trace(ex);
						Parents.RemoveAt(num);
					}
					if (process != null && !process.HasExited)
					{
						anyAlive = true;
					}
				}
				if (anyAlive)
				{
					return;
				}
				Process.GetCurrentProcess().Kill();
			}
		}

		private void ExecuteDownload(object state)
		{
			DownloadJob job = null;
			ParseData result = null;
			DateTime dateTime = DateTime.Now;
			try
			{
				result = (ParseData)state;
				job = new DownloadJob();
				job.cl((ParseData)state);
				job.fz();
				bool flag = DateTime.Now - dateTime > new TimeSpan(0, 0, 0, 0, job.fs().Timeout);
				lock (resultsLock)
				{
					if (results.ContainsKey(result.Index))
					{
						return;
					}
					if (!job.cl())
					{
						if (!string.IsNullOrEmpty(job.fw()) || !string.IsNullOrEmpty(job.cm()) || !string.IsNullOrEmpty(job.cn()))
						{
							string item;
							switch (job.fs().Responce)
							{
							case ResponceType.RespObserve:
								item = job.cn();
								break;
							case ResponceType.RespFailObserve:
								item = string.Format(ResourceStrings.az(685413400), job.fw(), job.cn());
								break;
							default:
								item = (string.IsNullOrEmpty(job.fw()) ? job.cm() : string.Format(ResourceStrings.az(685413400), job.fw(), job.cm()));
								break;
							}
							results.Add(result.Index, new Tuple<string, byte[], int, bool>(item, result.NeedReturnResultBytes ? job.ft() : null, job.fv(), flag));
							return;
						}
					}
					results.Add(result.Index, new Tuple<string, byte[], int, bool>(string.Empty, null, 0, flag));
				}
			}
			catch (Exception)
			{
				DateTime dateTime2 = DateTime.Now;
				bool flag2 = !(state is ParseData parseData) || dateTime2 - dateTime > new TimeSpan(0, 0, 0, 0, parseData.Timeout);
				lock (resultsLock)
				{
					if (result != null && !results.ContainsKey(result.Index))
					{
						results.Add(result.Index, new Tuple<string, byte[], int, bool>(string.Empty, null, 0, flag2));
					}
				}
			}
		}

		[Obsolete("The method is not used anymore, replacement in ProxyChecker.ProxyResources.ResourceExecutorZL", true)]
		public int Download(ParseData data)
		{
			logger.Trace(ResourceStrings.az(685413417) + data.TargetAddress);
			int num = lastIndex;
			Interlocked.Increment(ref num);
			ParseData parseData = data;
			int index = (data.Index = (lastIndex = num));
			parseData.Index = index;
			pendingIndexes.TryAdd(lastIndex, value: false);
			workers.EnqueueWorker(ExecuteDownload, data);
			int num2 = queuedCount;
			Interlocked.Increment(ref num2);
			queuedCount = num2;
			logger.Trace(ResourceStrings.az(685413465), data.Index, queuedCount);
			return lastIndex;
		}

		public int DownloadViaBrowser(ParseData data)
		{
			return -1;
		}

		public bool GetResult(int index, ref string result, ref byte[] bytes, ref int respCode, ref bool timeoutExpired)
		{
			lock (resultsLock)
			{
				if (!pendingIndexes.ContainsKey(index))
				{
					result = string.Empty;
					bytes = null;
					respCode = 0;
					return true;
				}
				if (results.ContainsKey(index))
				{
					result = results[index].Item1;
					bytes = results[index].Item2;
					respCode = results[index].Item3;
					timeoutExpired = results[index].Item4;
					results.Remove(index);
					pendingIndexes.TryRemove(index, out var _);
					returnedCount++;
					logger.Trace(ResourceStrings.az(685415311), index, returnedCount);
					return true;
				}
				return false;
			}
		}

		public bool SetParent(int pid)
		{
			return RegisterParent(pid);
		}

		internal static bool RegisterParent(int pid)
		{
			lock (parentsLock)
			{
				logger.Trace(ResourceStrings.az(685415349) + pid);
				if (!parentCheckStarted)
				{
					StartParentCheck();
					parentCheckStarted = true;
				}
				if (!Parents.Contains(pid))
				{
					Parents.Add(pid);
				}
			}
			return true;
		}

		public bool SetFolder(string path)
		{
			return SetTrashFolder(path);
		}

		internal static bool SetTrashFolder(string path)
		{
			logger.Trace(ResourceStrings.az(685415404) + path);
			TrashFolder = path;
			return Directory.Exists(TrashFolder);
		}

		public void SetThreadCount(int count)
		{
			logger.Trace(ResourceStrings.az(685413532) + count);
			ThreadCount = count;
		}

		public void IsAlive()
		{
		}

		static ResourceDownloadController()
		{
			logger = LogManager.GetCurrentClassLogger();
			form = new ControllerForm();
			parentsLock = new object();
			workers = new ThreadHell();
			Parents = new List<int>();
		}

		public sealed partial class ControllerForm : System.Windows.Forms.Form
		{
			private System.ComponentModel.IContainer components;

			public ControllerForm()
			{
				fk();
				Shown += fk;
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}
		}

		private static class ParentCheckHandlers
		{
			public static ElapsedEventHandler parentCheckHandler;
		}
	}
}
