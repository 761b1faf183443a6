using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyneRex.ProductUpdater;
using CyneRex.ProductUpdater.Controls;
using Global;
using Global.Config;
using Global.SettingsManager;
using Global.SettingsManager.Enums;
using UserArea;

// Plays the program that embeds the updater: serves the installer of the version given first
// (and its picture and links) from the update-server stand-in on 127.0.0.1, points the setting
// ProductUpdater/Servers/UserArea at it and shows a main window with the update bar. Each window
// is answered after the given seconds: Download in the updater, Later in the install prompt, OK
// in the message; then the main window closes, as it does after them when no update is offered.
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        var folder = Path.Combine(Path.GetTempPath(), "ProductUpdaterExample");
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
        Directory.CreateDirectory(Path.Combine(folder, "server"));
        SettingsLocationManager.Instance.Init(Path.Combine(folder, "data"));
        GlobalSettings.Init(true);
        using (var server = new UpdateServer(Path.Combine(folder, "server")) { ChunkDelay = 100 })
        {
            GlobalSettings.Settings.WriteSetting("ProductUpdater", "Servers", "UserArea", server.Url, true);
            var config = CommonConfig.Instance;
            File.WriteAllBytes(Path.Combine(folder, "server", $"{config.ProductVariant.Replace(" ", "")}-{config.ProductLocale}-v{args[0]}.exe"), new byte[1 << 20]);
            using (var picture = new Bitmap(420, 160))
            using (var graphics = Graphics.FromImage(picture))
            {
                graphics.Clear(Color.SteelBlue);
                graphics.DrawString($"Version {args[0]}", new Font(FontFamily.GenericSansSerif, 28), Brushes.White, 20, 50);
                picture.Save(Path.Combine(folder, "server", "picture.png"));
            }
            File.WriteAllText(Path.Combine(folder, "server", $"{Products.ZennoDroid}-v{args[0]}.json"),
                $"{{\"status\":\"ok\",\"RU\":[{{\"img\":\"{server.Url}files/picture.png\"}},{{\"forum\":\"{server.Url}forum\"}},{{\"wiki\":\"{server.Url}wiki\"}}]}}");

            var main = new Form { Text = "Main window", ClientSize = new Size(480, 240) };
            var info = new UpdateInfoControl { Dock = DockStyle.Bottom };
            main.Controls.Add(info);
            var updater = ProductUpdateManager.Instance;
            updater.OwnerForm = main;
            updater.Info = info;
            var versionChecked = false;
            updater.VersionInfoChecked += (sender, e) =>
            {
                versionChecked = true;
                Console.WriteLine($"Checked: current version {updater.CurrentVersion}, updates of {e.UpdatesDate:yyyy-MM-dd}");
            };
            updater.ReadyToShow = () => main.BeginInvoke(new Action(updater.MaybeShowForm));
            main.Shown += updater.MaybeDeleteUpdateFile;
            main.FormClosing += (sender, e) => updater.Dispose();

            var answers = new Queue<string[]>(new[] { new[] { "UpdaterForm", "Download" }, new[] { "InstallForm", "Later" }, new[] { "CancelInstallMessageForm", "Ok" } });
            var timer = new Timer { Interval = int.Parse(args[1]) * 1000 };
            timer.Tick += (sender, e) =>
            {
                if (answers.Count == 0 || versionChecked && updater.NewVersion == null)
                {
                    // Mono leaves the owner disabled when a modal form is hidden to open another (README).
                    main.Enabled = true;
                    main.Close();
                    return;
                }
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Name == answers.Peek()[0]);
                var button = form?.Controls.Find("sb" + answers.Peek()[1], true).OfType<Button>().FirstOrDefault(b => b.Enabled);
                if (button == null)
                    return;
                Console.WriteLine($"{form.Text}: {button.Text}");
                answers.Dequeue();
                main.BeginInvoke(new Action(button.PerformClick));
            };
            timer.Start();
            updater.Init(Products.ZennoDroid, "1");
            Application.Run(main);
            if (updater.Filename != null)
                Console.WriteLine($"{updater.Filename}: {File.Exists(Path.Combine(SettingsLocation.AppDataFolder, "Update", updater.Filename))}");
        }
    }
}
