using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyneRex.ProductUpdater.Controls
{
    /// <summary>
    /// Установщик новой версии загружен: установить сейчас или позже.
    /// </summary>
    public class InstallForm : XtraForm
    {
        IContainer components = null;LabelControl lbText;SimpleButton sbInstall;SimpleButton sbLater;

        public InstallForm()
        {
            InitializeComponent();
            lbText.Text = $"Version {ProductUpdateManager.Instance.NewVersion} is downloaded.\r\nInstall it now? The program will close.";
        }

        private void sbInstall_Click(object sender, EventArgs e)
        {
            ProductUpdateManager.Instance.LaunchInstaller();
        }

        private void sbLater_Click(object sender, EventArgs e)
        {
            ProductUpdateManager.Instance.ShowMessageOnForm("InstallCancelMessage");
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
            lbText = new LabelControl();
            sbInstall = new SimpleButton();
            sbLater = new SimpleButton();
            SuspendLayout();

            lbText.Location = new Point(15, 15);
            lbText.Name = "lbText";
            lbText.TabIndex = 0;

            sbInstall.Location = new Point(95, 70);
            sbInstall.Name = "sbInstall";
            sbInstall.Size = new Size(100, 28);
            sbInstall.TabIndex = 1;
            sbInstall.Text = "Install";
            sbInstall.Click += sbInstall_Click;

            sbLater.Location = new Point(205, 70);
            sbLater.Name = "sbLater";
            sbLater.Size = new Size(100, 28);
            sbLater.TabIndex = 2;
            sbLater.Text = "Later";
            sbLater.Click += sbLater_Click;

            AcceptButton = sbInstall;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(320, 110);
            Controls.Add(lbText);
            Controls.Add(sbInstall);
            Controls.Add(sbLater);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InstallForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Install update";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
