/*
 * Command-line entry point that passes its arguments to locally running services over named pipes,
 * starting the needed executable from the startup folder when it is not running. After loading
 * settings it picks a mode. "-pm" with two more values asks the ProjectOpener service to select an
 * action in a project, and arguments that are all project files are opened through the same
 * service. Plugin files are first passed to PluginLoader; arguments not handled by the first two
 * modes are then sent to RunTask. Exit code 0 means success, 5000 no arguments or an unreachable
 * process, 1000 a failed channel or call.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Global;
using Global.SettingsManager;
using Global.SettingsManager.Enums;
using Global.WcfHelpers;
using CyneRex.InterfacesLibrary;
using CyneRex.InterfacesLibrary.ProjectMaker;
using CyneRex.InterfacesLibrary.ZennoPoster;
using CyneRex.TasksRunner.Plugins;
using CyneRex.TasksRunner.Properties;
using LogManager = NLog.LogManager;

namespace CyneRex.TasksRunner
{
    /// <summary>
    ///     Entry Class. Contains main method. 
    /// </summary>
    internal static class Program
    {
        private static readonly NLog.Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Called only from CheckAndTryStartProces when focusProcess is set, to bring the main
        /// window of a process it started to the front.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        ///     Entry method.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            _log.Debug("================================");
            _log.Debug("===========New Method===========");

            var zpName = string.Empty;
            var pmName = string.Empty;

            zpName = "ZennoDroid";
            pmName = "ProjectMakerZD";

            string pmEndPointAdress = "net.pipe://localhost/ProjectOpener/ProjectOpener";
            string zpEndPointAdress = "net.pipe://localhost/TasksRunner/TasksRunner";

            var path = Application.StartupPath;

            // ZPPath is built from pmName and ZPPath2 from zpName; both sit next to this
            // executable.
            var ZPPath = System.IO.Path.Combine(path, pmName + ".exe");
            var ZPPath2 = System.IO.Path.Combine(path, zpName + ".exe");

            Global.Variables.IsZennoDroid = true;

            // These assignments replace the addresses above, so every channel in Main uses these
            // pipe names.
            pmEndPointAdress = "net.pipe://localhost/ProjectOpener/ProjectOpenerZD";
            zpEndPointAdress = "net.pipe://localhost/TasksRunner/TasksRunnerZD";
            // Without arguments nothing is done, and 5000 is returned before settings are touched.
            if (args.Length == 0)
            {
                return 5000;
            }
            _log.Debug(string.Join(" | ", args));

            // Settings failures are only logged; the modes below still run.
            try
            {
                _log.Trace("TaskRunner: Loading settings path");
                SettingsTR.InitSettingsPath();
                _log.Trace("TaskRunner: Loading settings file " + SettingsLocationManager.Instance.BaseLocation);
                GlobalSettings.Init(true);
            }
            catch (Exception ex)
            {
                _log.Debug(ex, TasksRunnerStringResources.taskrunner_exception_чтение_настр);
            }

            // This mode needs exactly three arguments: the flag, then the two values passed in
            // order to SelectActionInProject. Any other count falls through to the checks below.
            if (args[0].Equals("-pm") && args.Length == 3)
            {
                // Starts the process if needed and waits until its pipe answers a ping; if it
                // stays unreachable, 5000 is returned.
                if (!CheckAndTryStartProces<IProjectOpener>(pmName, ZPPath, pmEndPointAdress))
                {
                    _log.Debug("TaskRunner Error with PM. It is not running or cannot be started.");
                    return 5000;
                }
                WcfKeeper<IProjectOpener> wcfKeeper = null;
                try
                {
                    // Allows 180 connection tries with 20-minute close, receive and send timeouts.
                    ChannelInfo channelInfo = new ChannelInfo
                    {
                        EndPointAdress = pmEndPointAdress,
                        ConnectTriesCount = 180,
                        CloseTimeout = TimeSpan.FromMinutes(20),
                        ReceiveTimeout = TimeSpan.FromMinutes(20),
                        SendTimeout = TimeSpan.FromMinutes(20)
                    };
                    if (WcfHelper.CreateChannel(out wcfKeeper, channelInfo))
                    {
                        _log.Debug("Chanel Created");
                        wcfKeeper.Service.SelectActionInProject(args[1], args[2]);
                        wcfKeeper.Close();
                        return 0;
                    }

                }
                catch (Exception ex)
                {
                    _log.Debug(ex, "TaskRunner Exception: SelectActionInProject");
                }
                finally
                {
                    // Also closes the channel when SelectActionInProject throws.
                    wcfKeeper?.Close();
                }
                _log.Debug(TasksRunnerStringResources.taskrunner_error_ошибка_выполнени);
                // Reached when the channel could not be created or the call threw.
                return 1000;
            }
            else if (args.All((a) => a.ToLower().EndsWith("." + Global.Variables.FileExtension) || a.ToLower().EndsWith("." + Global.Variables.OldFileExtension) || args[0].EndsWith(".zpproj")))
            {
                ChannelInfo channelInfo2 = new ChannelInfo
                {
                    EndPointAdress = pmEndPointAdress,
                    ConnectTriesCount = 180,
                    CloseTimeout = TimeSpan.FromMinutes(20),
                    ReceiveTimeout = TimeSpan.FromMinutes(20),
                    SendTimeout = TimeSpan.FromMinutes(20)
                };
                // A process that is not running is started here directly, without a ping loop.
                // CreateChannel is then given the id of the running or newly started process.
                var process = Process.GetProcessesByName(pmName).FirstOrDefault();
                if (process == null)
                {
                    ProcessStartInfo start = new ProcessStartInfo();
                    start.FileName = ZPPath;
                    start.WorkingDirectory = path;
                    // Comparison is case-insensitive; a first argument without either project
                    // extension starts the process with -CodeCreator.
                    if (!args[0].ToLowerInvariant().EndsWith("." + Global.Variables.FileExtension) && !args[0].ToLowerInvariant().EndsWith("." + Global.Variables.OldFileExtension))
                    {
                        start.Arguments = "-CodeCreator";
                    }
                    process = Process.Start(start);
                }
                WcfKeeper<IProjectOpener> wcfKeeper2;
                // Only the OpenProject(s) calls below are covered by the catch; channel creation
                // is not.
                if (!WcfHelper.CreateChannel(out wcfKeeper2, channelInfo2, (int?)process?.Id))
                {
                    _log.Debug(TasksRunnerStringResources.taskrunner_error_ошибка_выполнени);
                    return 1000;
                }
                try
                {
                    // Several files go in one OpenProjects call; a single file uses OpenProject.
                    if (args.Length > 1)
                        wcfKeeper2.Service.OpenProjects(args);
                    else
                        wcfKeeper2.Service.OpenProject(args[0]);
                    wcfKeeper2.Close();
                    return 0;
                }
                catch (Exception ex)
                {
                    _log.Debug(ex, "TaskRunner Exception: OpenProjects");
                }
                _log.Debug(TasksRunnerStringResources.taskrunner_error_ошибка_выполнени);
                return 1000;
            }
            else if (args.All((a) => a.ToLower().EndsWith("." + Global.Variables.PluginFileExtension)))
            {
                var pluginloader = new PluginLoader();
                pluginloader.LoadPlugin(args[0]);
            }
            try
            {
                // Waits for the pipe to answer and then for the window to be reported shown, as
                // done in CheckAndTryStartZP.
                if (!CheckAndTryStartZP(zpName, ZPPath2, zpEndPointAdress))
                {
                    _log.Debug("TaskRunner Error with ZP. It is not running or cannot be started.");
                    return 5000;
                }
                ChannelInfo channelInfo3 = new ChannelInfo
                {
                    EndPointAdress = zpEndPointAdress,
                    ConnectTriesCount = 3,
                    CloseTimeout = TimeSpan.FromMinutes(20),
                    ReceiveTimeout = TimeSpan.FromMinutes(20),
                    SendTimeout = TimeSpan.FromMinutes(20)
                };
                WcfKeeper<ITasksRunner> wcfKeeper;
                if (WcfHelper.CreateChannel(out wcfKeeper, channelInfo3))
                {
                    // RunTask receives the whole argument array. After success ZPFormFocus is
                    // polled every 500 ms for up to 10 seconds. Neither its answer nor a false
                    // from RunTask changes the exit code 0.
                    if (wcfKeeper.Service.RunTask(args))
                    {
                        Stopwatch stopwatch = Stopwatch.StartNew();
                        while (!wcfKeeper.Service.ZPFormFocus() && stopwatch.ElapsedMilliseconds < 10000)
                        {
                            Thread.Sleep(500);
                        }
                        _log.Debug(TasksRunnerStringResources.taskrunner_error_задание_выполнен);
                    }
                    else
                    {
                        _log.Debug(TasksRunnerStringResources.taskrunner_error_ошибка_выполнени);
                    }
                    wcfKeeper.Close();
                    return 0;
                }
                // A channel that cannot be created here gives 1000, although the pipe answered a
                // ping earlier.
                _log.Debug("TaskRunner Error: RunTask");
                return 1000;
            }
            catch (Exception ex)
            {
                _log.Debug(ex, "TaskRunner Exception: RunTask");
                return 1000;
            }
        }

        /// <summary>
        /// Returns whether the pipe answers a ping for contract T. If no process has the given
        /// name, it starts filePath, returning false when the file is missing, and retries the ping
        /// every 500 ms until one succeeds or 30 seconds pass. A process that is already running is
        /// not started or waited for, only pinged once. The final ping decides the result in both
        /// cases.
        /// </summary>
        private static bool CheckAndTryStartProces<T>(string procName, string filePath, string pipeForCheck, bool focusProcess = false) where T : class, IWcfService
        {
            var prs = Process.GetProcessesByName(procName);
            var stopwatch = new Stopwatch();
            Process p = null;
            if (prs.Length == 0)
            {
                if (System.IO.File.Exists(filePath))
                {
                    p = Process.Start(filePath);
                    stopwatch.Start();
                    while (!WcfHelper.Ping<T>(pipeForCheck, 3000) && stopwatch.ElapsedMilliseconds < 30000)
                    {
                        Thread.Sleep(500);
                    }

                    stopwatch.Stop();
                }
                else
                {
                    _log.Debug("TaskRunner: Cannot find zp executable file : " + filePath);
                    return false;
                }
            }
            var ableToPing = WcfHelper.Ping<T>(pipeForCheck, 3000);
            // p is set only when this call started the process, so a process that was already
            // running is never brought to the front.
            if (focusProcess && ableToPing && p != null)
                SetForegroundWindow(p.MainWindowHandle);
            return ableToPing;
        }

        /// <summary>
        /// Adds a second wait after CheckAndTryStartProces: once the pipe answers, ProgramShown is
        /// polled every 500 ms for up to 30 seconds and its last answer is returned. In the worst
        /// case that is about 30 s of pinging plus 30 s here.
        /// </summary>
        private static bool CheckAndTryStartZP(string procName, string filePath, string pipeForCheck)
        {

            var started = CheckAndTryStartProces<ITasksRunner>(procName, filePath, pipeForCheck);
            if (!started)
                return false;
            var stopwatch = new Stopwatch();
            ChannelInfo channelInfo3 = new ChannelInfo
            {
                EndPointAdress = pipeForCheck,
                ConnectTriesCount = 3,
                CloseTimeout = TimeSpan.FromMinutes(20),
                ReceiveTimeout = TimeSpan.FromMinutes(20),
                SendTimeout = TimeSpan.FromMinutes(20)
            };
            bool formGet = false;
            WcfKeeper<ITasksRunner> wcfKeeper;
            if (WcfHelper.CreateChannel(out wcfKeeper, channelInfo3))
            {
                stopwatch.Restart();
                try
                {
                    while (!wcfKeeper.Service.ProgramShown() && stopwatch.ElapsedMilliseconds < 30000)
                    {
                        Thread.Sleep(500);
                    }
                    // Asked once more after the loop, so a window shown right at the deadline
                    // still counts.
                    formGet = wcfKeeper.Service.ProgramShown();
                }
                finally
                {
                    // Closed even if ProgramShown throws; the exception then reaches the catch in
                    // Main, which returns 1000.
                    wcfKeeper.Close();
                }
                stopwatch.Stop();
                return formGet;
            }
            else
            {
                _log.Debug("Channel not created");
                return false;
            }
        }
    }
}
