using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyneRex.ProductUpdater.Controls
{
    /// <summary>
    /// Строка об обновлении в главном окне: новая версия есть (кнопка открывает окно обновления),
    /// идёт загрузка (прогресс), установщик загружен (кнопка предлагает установку).
    /// </summary>
    public class UpdateInfoControl : UserControl
    {
        IContainer components = null;LabelControl lbInfo;ProgressBar pbDownload;SimpleButton sbAction;

        private bool _downloaded;

        public UpdateInfoControl()
        {
            InitializeComponent();
        }

        public void BeforeDownload()
        {
            SetState($"Downloading version {ProductUpdateManager.Instance.NewVersion}", false, null);
            pbDownload.Value = 0;
        }

        public void ShowDownload()
        {
            SetState($"Version {ProductUpdateManager.Instance.NewVersion} is available", false, "Download");
        }

        public void OnProgressChanged(int percent)
        {
            pbDownload.Value = percent;
        }

        public void DowloadComplete()
        {
            SetState($"Version {ProductUpdateManager.Instance.NewVersion} is downloaded", true, "Install");
        }

        private void SetState(string text, bool downloaded, string action)
        {
            _downloaded = downloaded;
            lbInfo.Text = text;
            pbDownload.Visible = action == null;
            sbAction.Visible = action != null;
            sbAction.Text = action;
            Show();
        }

        private void sbAction_Click(object sender, EventArgs e)
        {
            if (_downloaded)
            {
                ProductUpdateManager.Instance.ShowDialogForInstaller(true);
            }
            else
            {
                ProductUpdateManager.Instance.ShowForm();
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
            lbInfo = new LabelControl();
            pbDownload = new ProgressBar();
            sbAction = new SimpleButton();
            SuspendLayout();

            lbInfo.Location = new Point(5, 9);
            lbInfo.Name = "lbInfo";
            lbInfo.TabIndex = 0;

            pbDownload.Location = new Point(230, 7);
            pbDownload.Name = "pbDownload";
            pbDownload.Size = new Size(150, 18);

            sbAction.Location = new Point(230, 3);
            sbAction.Name = "sbAction";
            sbAction.Size = new Size(100, 26);
            sbAction.TabIndex = 1;
            sbAction.Click += sbAction_Click;

            Controls.Add(lbInfo);
            Controls.Add(pbDownload);
            Controls.Add(sbAction);
            Name = "UpdateInfoControl";
            Size = new Size(390, 32);
            Visible = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
