using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyneRex.ProductUpdater.Controls
{
    /// <summary>
    /// Сообщение: установка отложена, установщик сохранён.
    /// </summary>
    public class CancelInstallMessageForm : XtraForm
    {
        IContainer components = null;LabelControl lbText;SimpleButton sbOk;

        public CancelInstallMessageForm()
        {
            InitializeComponent();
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
            sbOk = new SimpleButton();
            SuspendLayout();

            lbText.Location = new Point(15, 15);
            lbText.Name = "lbText";
            lbText.TabIndex = 0;
            lbText.Text = "The installer is saved.\r\nYou can install the update later from the update bar.";

            sbOk.DialogResult = DialogResult.OK;
            sbOk.Location = new Point(130, 70);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(80, 28);
            sbOk.TabIndex = 1;
            sbOk.Text = "OK";

            AcceptButton = sbOk;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(340, 110);
            Controls.Add(lbText);
            Controls.Add(sbOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CancelInstallMessageForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Install later";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
