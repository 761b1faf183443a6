using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Global.SettingsManager;
using Newtonsoft.Json.Linq;
using NLog;

namespace CyneRex.ProductUpdater.Controls
{
    /// <summary>
    /// Новая версия: версии и дата, ссылки на список изменений, форум и вики, картинка. Загружает
    /// установщик с сервера обновлений в папку обновлений (пока идёт загрузка — файл .dwnld) и
    /// пишет в updateConfig.txt, загружать ли эту версию: true — загрузка начата, false — отложена.
    /// </summary>
    public class UpdaterControl : UserControl
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        IContainer components = null;PictureBox pbPicture;LabelControl lbVersions;LinkLabel llChangelog;LinkLabel llForum;LinkLabel llWiki;ProgressBar pbDownload;SimpleButton sbDownload;SimpleButton sbCancel;SimpleButton sbLater;

        public UpdaterControl()
        {
            InitializeComponent();
        }

        public string CurVersion { get; set; }

        public string NewVersion { get; set; }

        public string NewDate { get; set; }

        public string ChangelogLink { get; set; }

        public string UpdateDataFolder => Path.Combine(SettingsLocation.AppDataFolder, "Update");

        public WebClient Client { get; private set; }

        public event EventHandler FinishedDownload;

        public void SetLink(string forum, string wiki)
        {
            llForum.Tag = forum;
            llWiki.Tag = wiki;
        }

        public void SetUpPicture(string path)
        {
            pbPicture.Visible = path != "";
            if (path != "")
            {
                pbPicture.LoadAsync(path);
            }
        }

        public void StartDownload(object sender, EventArgs e)
        {
            SaveChoice(true);
            var filename = ProductUpdateManager.Instance.Filename;
            Client = new WebClient();
            Client.DownloadProgressChanged += ProductUpdateManager.Instance.OnProgressChanged;
            Client.DownloadProgressChanged += (s, args) => pbDownload.Value = args.ProgressPercentage;
            Client.DownloadFileCompleted += (s, args) => DownloadCompleted(args, filename);
            Client.DownloadFileAsync(new Uri(ProductUpdateManager.UserArea, "download/" + filename), Path.Combine(UpdateDataFolder, filename.Replace(".exe", ".dwnld")));
            SetDownloading(true);
        }

        private void DownloadCompleted(AsyncCompletedEventArgs e, string filename)
        {
            SetDownloading(false);
            if (e.Cancelled || e.Error != null)
            {
                _log.Debug(e.Error, "Update download cancelled or failed");
                ProductUpdateManager.Instance.Info?.ShowDownload();
                return;
            }
            var file = Path.Combine(UpdateDataFolder, filename);
            File.Delete(file);
            File.Move(Path.Combine(UpdateDataFolder, filename.Replace(".exe", ".dwnld")), file);
            FinishedDownload?.Invoke(this, EventArgs.Empty);
            if (ParentForm.Visible)
            {
                ProductUpdateManager.Instance.ShowDialogForInstaller(true);
            }
        }

        private void SaveChoice(bool download)
        {
            Directory.CreateDirectory(UpdateDataFolder);
            File.WriteAllText(Path.Combine(UpdateDataFolder, "updateConfig.txt"), new JObject { { CurVersion, new JObject { { NewVersion, download } } } }.ToString());
        }

        private void SetDownloading(bool downloading)
        {
            pbDownload.Value = 0;
            pbDownload.Visible = downloading;
            sbDownload.Enabled = !downloading;
            sbCancel.Enabled = downloading;
            sbLater.Text = downloading ? "In background" : "Later";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbVersions.Text = $"Current version: {CurVersion}\r\nNew version: {NewVersion} {NewDate}";
            llChangelog.Tag = ChangelogLink;
        }

        private void sbDownload_Click(object sender, EventArgs e)
        {
            ProductUpdateManager.Instance.StartDownload();
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            SaveChoice(false);
            ProductUpdateManager.Instance.CancelDownload();
            ProductUpdateManager.Instance.ShowMessageOnForm("CancelDownloadMessage");
        }

        private void sbLater_Click(object sender, EventArgs e)
        {
            if (Client?.IsBusy ?? false)
            {
                ProductUpdateManager.Instance.ShowMessageOnForm("DownloadMessage");
                return;
            }
            SaveChoice(false);
            ParentForm.Hide();
        }

        private void OpenLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start((string)((Control)sender).Tag);
            }
            catch (Exception ex)
            {
                _log.Debug(ex, "Could not open link");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            pbPicture = new PictureBox();
            lbVersions = new LabelControl();
            llChangelog = new LinkLabel();
            llForum = new LinkLabel();
            llWiki = new LinkLabel();
            pbDownload = new ProgressBar();
            sbDownload = new SimpleButton();
            sbCancel = new SimpleButton();
            sbLater = new SimpleButton();
            ((ISupportInitialize)pbPicture).BeginInit();
            SuspendLayout();

            pbPicture.Location = new Point(10, 10);
            pbPicture.Name = "pbPicture";
            pbPicture.Size = new Size(420, 160);
            pbPicture.SizeMode = PictureBoxSizeMode.Zoom;
            pbPicture.TabStop = false;

            lbVersions.Location = new Point(10, 180);
            lbVersions.Name = "lbVersions";
            lbVersions.TabIndex = 0;

            llChangelog.AutoSize = true;
            llChangelog.Location = new Point(10, 220);
            llChangelog.Name = "llChangelog";
            llChangelog.TabIndex = 1;
            llChangelog.Text = "What's new";
            llChangelog.LinkClicked += OpenLink;

            llForum.AutoSize = true;
            llForum.Location = new Point(150, 220);
            llForum.Name = "llForum";
            llForum.TabIndex = 2;
            llForum.Text = "Forum";
            llForum.LinkClicked += OpenLink;

            llWiki.AutoSize = true;
            llWiki.Location = new Point(290, 220);
            llWiki.Name = "llWiki";
            llWiki.TabIndex = 3;
            llWiki.Text = "Wiki";
            llWiki.LinkClicked += OpenLink;

            pbDownload.Location = new Point(10, 250);
            pbDownload.Name = "pbDownload";
            pbDownload.Size = new Size(420, 18);
            pbDownload.Visible = false;

            sbDownload.Location = new Point(10, 285);
            sbDownload.Name = "sbDownload";
            sbDownload.Size = new Size(130, 28);
            sbDownload.TabIndex = 4;
            sbDownload.Text = "Download";
            sbDownload.Click += sbDownload_Click;

            sbCancel.Enabled = false;
            sbCancel.Location = new Point(155, 285);
            sbCancel.Name = "sbCancel";
            sbCancel.Size = new Size(130, 28);
            sbCancel.TabIndex = 5;
            sbCancel.Text = "Cancel download";
            sbCancel.Click += sbCancel_Click;

            sbLater.Location = new Point(300, 285);
            sbLater.Name = "sbLater";
            sbLater.Size = new Size(130, 28);
            sbLater.TabIndex = 6;
            sbLater.Text = "Later";
            sbLater.Click += sbLater_Click;

            Controls.Add(pbPicture);
            Controls.Add(lbVersions);
            Controls.Add(llChangelog);
            Controls.Add(llForum);
            Controls.Add(llWiki);
            Controls.Add(pbDownload);
            Controls.Add(sbDownload);
            Controls.Add(sbCancel);
            Controls.Add(sbLater);
            Name = "UpdaterControl";
            Size = new Size(440, 330);
            ((ISupportInitialize)pbPicture).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
