using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CyneRex.InterfacesLibrary.ProjectMaker;
using CyneRex.InterfacesLibrary.ZennoPoster;
using CyneRex.TasksRunner;
using CyneRex.TasksRunner.Plugins;
using Global;
using Global.SettingsManager;
using Global.WcfHelpers;
using Xunit;

namespace TasksRunner.Tests
{
    public class TasksRunnerTests : IDisposable
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string _home = Path.Combine(Path.GetTempPath(), "tasksrunner-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> _output = new List<string>();
        private readonly List<Process> _started = new List<Process>();

        public TasksRunnerTests()
        {
            Directory.CreateDirectory(_home);
        }

        public void Dispose()
        {
            var pids = Lines().Select(l => Regex.Match(l, @"started, pid (\d+)")).Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value));
            foreach (var process in _started.Concat(pids.Select(TryGetProcess).Where(p => p != null)))
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
            }
            Directory.Delete(_home, true);
        }

        [Fact]
        public void NoArguments_Exits5000()
        {
            Assert.Equal(5000 & 0xFF, Run());
            Assert.DoesNotContain(Lines(), l => l.Contains("started"));
        }

        [Fact]
        public void Pm_StartsEditorAndSelectsAction()
        {
            Assert.Equal(0, Run("-pm", "my.zdproj", "action7"));
            WaitFor("SelectActionInProject my.zdproj action7");
        }

        [Fact]
        public void OneCodeProject_StartsEditorInCodeCreatorAndOpensIt()
        {
            Assert.Equal(0, Run("code.zpproj"));
            WaitFor("ProjectMakerZD started, pid ");
            Assert.Contains(Lines(), l => l.StartsWith("ProjectMakerZD started") && l.EndsWith(": -CodeCreator"));
            WaitFor("OpenProject code.zpproj");
        }

        [Fact]
        public void SeveralProjects_OpenedInOneCall()
        {
            Assert.Equal(0, Run("a.zdproj", "B.ZDXML"));
            WaitFor("OpenProjects a.zdproj B.ZDXML");
            Assert.DoesNotContain(Lines(), l => l.Contains("-CodeCreator"));
        }

        [Fact]
        public void OtherArguments_RunTaskInStartedRunner()
        {
            Assert.Equal(0, Run("task.txt", "-x"));
            WaitFor("ZPFormFocus");
            Assert.Equal("ProgramShown,RunTask task.txt -x,ZPFormFocus", string.Join(",", Lines().Where(l => !l.Contains("started")).Distinct()));
        }

        [Fact]
        public void RunTask_FailingService_Exits1000()
        {
            ServiceHost host;
            Assert.True(WcfHelper.CreateHost(out host, new HostInfo
            {
                HostAdresses = new[] { new Uri("net.pipe://localhost/TasksRunner") },
                HostType = typeof(FailingRunner),
                EndPointAdresses = new[] { "TasksRunnerZD" },
                EndPointType = typeof(ITasksRunner)
            }));
            try
            {
                Assert.Equal(1000 & 0xFF, Run("task.txt"));
            }
            finally
            {
                host.Abort();
            }
        }

        [Fact]
        public void Plugin_CopiedToLocalAndAddedToRunningEditor()
        {
            var plugin = Plugin("tool", "new");
            Start(Path.Combine(Dir, "ProjectMakerZD.exe"));
            File.Copy("/bin/sleep", Path.Combine(_home, "ProjectMakerZD"));
            _started.Add(Process.Start(Path.Combine(_home, "ProjectMakerZD"), "60"));
            for (int i = 0; i < 60 && !WcfHelper.Ping<IPluginLoader>("net.pipe://localhost/PluginLoader/PluginLoader", 3000); i++)
                Thread.Sleep(500);

            var messages = new List<string>();
            Assert.True(Answer(() => new PluginLoader().LoadPlugin(plugin), messages));

            Assert.Equal("Плагин tool успешно добавлен", string.Join("|", messages));
            Assert.Equal("new", File.ReadAllText(Path.Combine(_home, "plugins", "Local", "tool.zdplugin")));
        }

        [Fact]
        public void Plugin_ExistingFileReplacedOnlyAfterYes()
        {
            var plugin = Plugin("tool", "new");
            Directory.CreateDirectory(Path.Combine(_home, "plugins", "Local"));
            var local = Path.Combine(_home, "plugins", "Local", "tool.zdplugin");
            File.WriteAllText(local, "old");
            var messages = new List<string>();

            Assert.False(Answer(() => new PluginLoader().LoadPlugin(plugin), messages, DialogResult.No));
            Assert.Equal("old", File.ReadAllText(local));
            Assert.True(Answer(() => new PluginLoader().LoadPlugin(plugin), messages, DialogResult.Yes));
            Assert.Equal("new", File.ReadAllText(local));
            Assert.Equal("?Плагин с именем \"tool.zdplugin\" уже существует|?Плагин с именем \"tool.zdplugin\" уже существует|Плагин \"tool\" успешно добавлен", string.Join("|", messages));
        }

        [Fact]
        public void Plugin_NoFolderSetting_NothingCopied()
        {
            var plugin = Plugin("tool", "new");
            GlobalSettings.Settings.WriteSetting("ProjectMaker", "ProjectEditor", "PluginsFolder", "", true);
            var messages = new List<string>();

            Assert.False(Answer(() => new PluginLoader().LoadPlugin(plugin), messages));
            Assert.Equal("Не задана директория хранения плагинов", string.Join("|", messages));
            Assert.False(Directory.Exists(Path.Combine(_home, "plugins")));
        }

        private int Run(params string[] args)
        {
            var process = Start(Path.Combine(Dir, "TasksRunner.exe"), args);
            Assert.True(process.WaitForExit(120000));
            return process.ExitCode;
        }

        private Process Start(string exe, params string[] args)
        {
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = _home;
            var process = Process.Start(start);
            _started.Add(process);
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (_output)
                        _output.Add(e.Data);
            };
            process.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (_output)
                        _output.Add(e.Data);
            };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        private void WaitFor(string line)
        {
            for (int i = 0; i < 100 && !Lines().Any(l => l.StartsWith(line)); i++)
                Thread.Sleep(100);
            Assert.Contains(Lines(), l => l.StartsWith(line));
        }

        private List<string> Lines()
        {
            lock (_output)
                return _output.ToList();
        }

        private string Plugin(string name, string content)
        {
            SettingsLocationManager.Instance.Init(_home);
            GlobalSettings.Init(true);
            GlobalSettings.Settings.WriteSetting("ProjectMaker", "ProjectEditor", "PluginsFolder", Path.Combine(_home, "plugins"), true);
            var path = Path.Combine(_home, name + "." + Variables.PluginFileExtension);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Runs the call while answering each PluginLoaderForm it shows: the given answers in turn,
        /// then Cancel. Each message is recorded, a replace question with a leading "?".
        /// </summary>
        private static bool Answer(Func<bool> call, List<string> messages, params DialogResult[] answers)
        {
            var queue = new Queue<DialogResult>(answers);
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.OfType<PluginLoaderForm>().Where(f => f.Visible).ToList())
                    {
                        messages.Add((form.IsReplaceQuestion ? "?" : "") + form.Message);
                        form.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                    }
                };
                timer.Start();
                return call();
            }
        }

        private static Process TryGetProcess(int pid)
        {
            try
            {
                return Process.GetProcessById(pid);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public class FailingRunner : ITasksRunner
        {
            public void IsAlive()
            {
            }

            public bool RunTask(string[] args)
            {
                throw new InvalidOperationException("task failed");
            }

            public bool ZPFormFocus()
            {
                return true;
            }

            public bool ProgramShown()
            {
                return true;
            }
        }
    }
}
