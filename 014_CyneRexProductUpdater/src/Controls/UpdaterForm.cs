using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyneRex.ProductUpdater.Controls
{
    /// <summary>
    /// Окно обновления: версии, ссылки, картинка новой версии и загрузка установщика.
    /// </summary>
    public class UpdaterForm : XtraForm
    {
        IContainer components = null;

        public UpdaterForm()
        {
            InitializeComponent();
        }

        public UpdaterControl UpdaterControl { get; private set; }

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
            UpdaterControl = new UpdaterControl();
            SuspendLayout();

            UpdaterControl.Dock = DockStyle.Fill;
            UpdaterControl.Name = "UpdaterControl";
            UpdaterControl.TabIndex = 0;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(440, 330);
            Controls.Add(UpdaterControl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpdaterForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Product update";
            ResumeLayout(false);
        }
    }
}
