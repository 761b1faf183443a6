using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyneRex.ProductUpdater;
using CyneRex.ProductUpdater.Controls;
using Global;
using Global.Config;
using Global.SettingsManager;
using Global.SettingsManager.Enums;
using UserArea;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace CyneRex.ProductUpdater.Tests
{
    // The manager is the program's singleton: each test gives it a new owner form, update bar,
    // settings folder and update server. Modal forms are answered by a timer, as a user would.
    public class ProductUpdateManagerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ProductUpdaterTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _serverFolder;
        private readonly string _updateFolder;
        private readonly UpdateServer _server;
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly Form _owner;
        private readonly UpdateInfoControl _info = new UpdateInfoControl();
        private readonly ProductUpdateManager _manager = ProductUpdateManager.Instance;
        private readonly Queue<string[]> _answers = new Queue<string[]>();
        private readonly List<string> _answered = new List<string>();
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly List<DateTime> _checked = new List<DateTime>();
        private int _ready;

        public ProductUpdateManagerTests()
        {
            _serverFolder = Path.Combine(_folder, "server");
            _updateFolder = Path.Combine(_folder, "data", "Update");
            Directory.CreateDirectory(_serverFolder);
            SettingsLocationManager.Instance.Init(Path.Combine(_folder, "data"));
            GlobalSettings.Init(true);
            _server = new UpdateServer(_serverFolder);
            GlobalSettings.Settings.WriteSetting("ProductUpdater", "Servers", "UserArea", _server.Url, true);

            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _owner = new Form { ShowInTaskbar = false };
            _owner.Controls.Add(_info);
            _owner.Show();
            _manager.OwnerForm = _owner;
            _manager.Info = _info;
            _manager.VersionInfoChecked += OnChecked;
            _manager.ReadyToShow = () => _ready++;
            _timer.Tick += (sender, e) => AnswerTopForm();
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
            _manager.VersionInfoChecked -= OnChecked;
            _owner.Dispose();
            _server.Dispose();
            Variables.UpdatesInfo = null;
            SynchronizationContext.SetSynchronizationContext(_context);
            Directory.Delete(_folder, true);
        }

        private void OnChecked(object sender, VersionInfoCheckedEventArgs e) => _checked.Add(e.UpdatesDate);

        private static string Installer(string version) => $"{CommonConfig.Instance.ProductVariant.Replace(" ", "")}-{CommonConfig.Instance.ProductLocale}-v{version}.exe";

        private static bool Wait(Func<bool> done, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        // Steps "FormName.buttonName", pressed in turn on the top visible form of that name; a form
        // shown with no step left is closed and noted.
        private void Answer(params string[] steps)
        {
            foreach (var step in steps)
            {
                _answers.Enqueue(step.Split('.'));
            }
        }

        private void AnswerTopForm()
        {
            if (_answers.Count == 0)
            {
                var shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != _owner);
                if (shown != null)
                {
                    _answered.Add("closed " + shown.Name + (shown.Owner == _owner ? " over owner" : ""));
                    shown.Close();
                }
                return;
            }
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Name == _answers.Peek()[0]);
            var button = form?.Controls.Find(_answers.Peek()[1], true).OfType<Button>().FirstOrDefault(b => b.Enabled);
            if (button == null)
                return;
            _answered.Add(form.Name + "." + button.Name);
            _answers.Dequeue();
            _owner.BeginInvoke(new Action(button.PerformClick));
        }

        private bool NoDialog() => _answers.Count == 0 && !Application.OpenForms.Cast<Form>().Any(f => f != _owner && f.Visible);

        private T InfoPart<T>(string name) where T : Control => (T)_info.Controls.Find(name, true).Single();

        private void ServeInstaller(string version, int size)
        {
            File.WriteAllBytes(Path.Combine(_serverFolder, Installer(version)), Enumerable.Range(0, size).Select(i => (byte)i).ToArray());
        }

        private void Init()
        {
            _manager.Init(Products.ZennoDroid, "42");
        }

        [Fact]
        public void Init_NoNewerVersion_ShowsNothing_AndCleanUpRemovesInstallersAndPartialFiles()
        {
            Directory.CreateDirectory(_updateFolder);
            foreach (var name in new[] { Installer(CommonConfig.Instance.ProductVersion), Installer("0.9"), "part.dwnld", "updateConfig.txt" })
            {
                File.WriteAllText(Path.Combine(_updateFolder, name), "x");
            }

            Init();

            Assert.True(Wait(() => _checked.Count == 1));
            Wait(() => false, 1);
            Assert.Equal(0, _ready);
            Assert.Equal("GET /LastVersion.aspx", string.Join(",", _server.Requests));
            Assert.False(_info.Visible);

            _manager.MaybeDeleteUpdateFile(this, EventArgs.Empty);
            Assert.Equal("updateConfig.txt", string.Join(",", Directory.GetFiles(_updateFolder).Select(Path.GetFileName)));
        }

        [Fact]
        public void Init_UpdatesInfo_SkipsVersionQuery_AndUpdaterShowsProductInfo()
        {
            File.WriteAllText(Path.Combine(_serverFolder, "ZennoDroid-v9.1.json"),
                "{\"status\":\"ok\",\"RU\":[{\"img\":\"" + _server.Url + "files/new.png\"},{\"forum\":\"https://forum.test/9.1\"},{\"wiki\":\"https://wiki.test/9.1\"}]}");
            Variables.UpdatesInfo = "9.1\r\n2026-05-04\r\n2026-05-06\r\nhttps://changes.test/9.1\r\n\r\n";

            Init();

            Assert.True(Wait(() => _ready == 1));
            Assert.Equal(new DateTime(2026, 5, 6), _checked.Single());
            Assert.DoesNotContain("GET /LastVersion.aspx", _server.Requests);
            Assert.Contains("POST /rs/Rs.asmx/GetProductInfo", _server.Requests);
            Assert.Equal("9.1", _manager.NewVersion);
            Assert.Equal(Installer("9.1"), _manager.Filename);

            string shown = null;
            _timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<UpdaterForm>().FirstOrDefault(f => f.Visible);
                if (form == null || shown != null)
                    return;
                Control part(string name) => form.Controls.Find(name, true).Single();
                shown = string.Join("|", part("lbVersions").Text, part("llChangelog").Tag, part("llForum").Tag, part("llWiki").Tag, ((PictureBox)part("pbPicture")).ImageLocation, form.Owner == _owner);
            };
            Answer("UpdaterForm.sbLater");
            _manager.MaybeShowForm();

            Assert.Equal($"Current version: {CommonConfig.Instance.ProductVersion}\r\nNew version: 9.1 ({new DateTime(2026, 5, 4).ToShortDateString()})|https://changes.test/9.1|https://forum.test/9.1|https://wiki.test/9.1|{_server.Url}files/new.png|True", shown);
            // "Later" keeps this version from being offered at the next start: the bar offers it.
            Assert.Equal("{\"" + CommonConfig.Instance.ProductVersion + "\":{\"9.1\":false}}", File.ReadAllText(Path.Combine(_updateFolder, "updateConfig.txt")).Replace(" ", "").Replace("\r", "").Replace("\n", ""));
        }

        [Fact]
        public void Init_ComparesVersionsAndRejectsBadAnswers()
        {
            var current = Version.Parse(CommonConfig.Instance.ProductVersion);
            var cases = new[]
            {
                // a lower version that differs as text is no update
                new { Version = $"{current.Major - 1}.{current.Minor + 10}", Lines = 6, Checked = 1, Ready = 0 },
                new { Version = $"{current.Major}.{current.Minor}.{current.Build + 10}", Lines = 6, Checked = 1, Ready = 1 },
                new { Version = $"{current.Major}.{current.Minor}.{current.Build + 10}", Lines = 5, Checked = 0, Ready = 0 },
                new { Version = "beta/1", Lines = 6, Checked = 1, Ready = 0 },
            };
            foreach (var c in cases)
            {
                _checked.Clear();
                _ready = 0;
                Variables.UpdatesInfo = string.Join("\r\n", new[] { c.Version, "2026-05-04", "2026-05-06", "https://changes.test", "", "" }.Take(c.Lines));

                Init();
                Wait(() => _ready > 0, 2);

                Assert.Equal($"{c.Version}/{c.Lines}: {c.Checked} {c.Ready}", $"{c.Version}/{c.Lines}: {_checked.Count} {_ready}");
            }
        }

        [Fact]
        public void ShowForm_Download_ProgressReachesInfo_ThenInstallerIsOffered()
        {
            ServeInstaller("7.0.1", 300000);
            _server.ChunkDelay = 20;
            _manager.ReadyToShow = () => { _ready++; _owner.BeginInvoke(new Action(_manager.MaybeShowForm)); };
            Answer("UpdaterForm.sbDownload", "InstallForm.sbLater", "CancelInstallMessageForm.sbOk");

            Init();

            Assert.True(Wait(() => _ready == 1 && NoDialog()));
            Assert.Equal("UpdaterForm.sbDownload,InstallForm.sbLater,CancelInstallMessageForm.sbOk", string.Join(",", _answered));
            Assert.Equal(File.ReadAllBytes(Path.Combine(_serverFolder, Installer("7.0.1"))), File.ReadAllBytes(Path.Combine(_updateFolder, Installer("7.0.1"))));
            Assert.Empty(Directory.GetFiles(_updateFolder, "*.dwnld"));
            Assert.Equal(100, InfoPart<ProgressBar>("pbDownload").Value);
            Assert.Equal("Version 7.0.1 is downloaded|Install", InfoPart<Control>("lbInfo").Text + "|" + InfoPart<Control>("sbAction").Text);
            Assert.Contains("\"7.0.1\": true", File.ReadAllText(Path.Combine(_updateFolder, "updateConfig.txt")));
        }

        [Fact]
        public void Init_UpdateConfig_DownloadsInBackground_OnlyOffers_OrOffersDownloadedInstaller()
        {
            ServeInstaller("7.0.2", 100000);
            _manager.ReadyToShow = () => { _ready++; _owner.BeginInvoke(new Action(_manager.MaybeShowForm)); };
            Directory.CreateDirectory(_updateFolder);
            var config = Path.Combine(_updateFolder, "updateConfig.txt");
            var installer = Path.Combine(_updateFolder, Installer("7.0.2"));

            // false: the bar offers the version, nothing is downloaded or shown
            File.WriteAllText(config, "{\"" + CommonConfig.Instance.ProductVersion + "\":{\"7.0.2\":false}}");
            Init();
            Assert.True(Wait(() => _ready == 1));
            Wait(() => false, 1);
            Assert.Equal("Version 7.0.2 is available|Download", InfoPart<Control>("lbInfo").Text + "|" + InfoPart<Control>("sbAction").Text);
            Assert.False(File.Exists(installer));

            // true: the installer is downloaded in the background, and the bar offers it
            File.WriteAllText(config, "{\"" + CommonConfig.Instance.ProductVersion + "\":{\"7.0.2\":true}}");
            Init();
            Assert.True(Wait(() => File.Exists(installer) && InfoPart<Control>("sbAction").Text == "Install"));
            Assert.True(Wait(NoDialog, 1));
            Assert.Empty(_answered);

            // true and downloaded: the installer is offered at once
            Answer("InstallForm.sbLater", "CancelInstallMessageForm.sbOk");
            Init();
            Assert.True(Wait(() => _ready == 3 && NoDialog()));
            Assert.Equal("InstallForm.sbLater,CancelInstallMessageForm.sbOk", string.Join(",", _answered));
            Assert.Single(_server.Requests, r => r.StartsWith("GET /download/"));
        }

        [Fact]
        public void CancelDownload_ShowsMessage_AndBarOffersAgain()
        {
            ServeInstaller("7.0.3", 2000000);
            _server.ChunkDelay = 100;
            Variables.UpdatesInfo = "7.0.3\r\n2026-05-04\r\n2026-05-06\r\n\r\n\r\n";
            Init();
            Assert.True(Wait(() => _ready == 1));

            Answer("UpdaterForm.sbDownload", "UpdaterForm.sbCancel", "CancelDownloadedMessageForm.sbOk");
            _manager.ShowForm();

            Assert.True(Wait(() => NoDialog() && InfoPart<Control>("sbAction").Text == "Download"));
            Assert.Equal("UpdaterForm.sbDownload,UpdaterForm.sbCancel,CancelDownloadedMessageForm.sbOk", string.Join(",", _answered));
            Assert.False(File.Exists(Path.Combine(_updateFolder, Installer("7.0.3"))));
            Assert.Contains("\"7.0.3\": false", File.ReadAllText(Path.Combine(_updateFolder, "updateConfig.txt")));
        }

        [Fact]
        public void Dispose_DuringDownload_CancelsItAndDeletesPartialFile()
        {
            ServeInstaller("7.0.4", 2000000);
            _server.ChunkDelay = 100;
            Variables.UpdatesInfo = "7.0.4\r\n2026-05-04\r\n2026-05-06\r\n\r\n\r\n";
            Init();
            Assert.True(Wait(() => _ready == 1));
            _manager.StartDownload();
            Assert.True(Wait(() => InfoPart<ProgressBar>("pbDownload").Value > 0));

            _manager.Dispose();

            Assert.Empty(Directory.GetFiles(_updateFolder, "*.dwnld"));
            Assert.True(Wait(() => InfoPart<Control>("sbAction").Text == "Download"));
            Assert.False(File.Exists(Path.Combine(_updateFolder, Installer("7.0.4"))));
        }

        [Fact]
        public void ShowMessageOnForm_ShowsEachMessageOverOwner()
        {
            Variables.UpdatesInfo = "7.0.5\r\n2026-05-04\r\n2026-05-06\r\n\r\n\r\n";
            Init();
            Assert.True(Wait(() => _ready == 1));

            foreach (var message in new[] { "CancelDownloadMessage", "InstallCancelMessage", "DownloadMessage", "Unknown" })
            {
                _manager.ShowMessageOnForm(message);
            }

            Assert.Equal("closed CancelDownloadedMessageForm over owner,closed CancelInstallMessageForm over owner,closed DownloadMessageForm over owner", string.Join(",", _answered));
        }
    }
}
