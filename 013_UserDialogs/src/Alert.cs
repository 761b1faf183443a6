using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UserDialogs
{
    /// <summary>
    /// Modal message with an OK button and an optional checkbox; CheckedState reads the checkbox.
    /// </summary>
    public sealed class Alert : XtraForm
    {
        IContainer components = null;SimpleButton sbOk;LabelControl lbText;CheckEdit checkedState;

        private TableLayoutPanel tableLayoutPanel1;

        public bool CheckedState
        {
            get { return checkedState.Checked; }
        }

        public Alert(string message, string title, string checkText, bool isChecked)
        {
            InitializeComponent();

            Text = title;
            lbText.Text = message;

            if (string.IsNullOrEmpty(checkText))
            {
                checkedState.Visible = false;
            }
            else
            {
                checkedState.Checked = isChecked;
                checkedState.Text = checkText;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        void InitializeComponent()
        {
            sbOk = new SimpleButton();
            lbText = new LabelControl();
            checkedState = new CheckEdit();
            tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)checkedState.Properties).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            sbOk.Anchor = AnchorStyles.None;
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Margin = new Padding(0, 7, 0, 0);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(76, 24);
            sbOk.TabIndex = 0;
            sbOk.Text = Properties.UserDialogsStringResources.оk;

            lbText.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbText.Dock = DockStyle.Top;
            lbText.Margin = new Padding(0);
            lbText.MinimumSize = new Size(250, 23);
            lbText.Name = "lbText";
            lbText.Padding = new Padding(5);
            lbText.Size = new Size(250, 23);
            lbText.TabIndex = 2;
            lbText.Text = "Text";

            checkedState.AutoSize = true;
            checkedState.Margin = new Padding(0);
            checkedState.Name = "checkedState";
            checkedState.Properties.Caption = "";
            checkedState.TabIndex = 1;

            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lbText, 0, 0);
            tableLayoutPanel1.Controls.Add(checkedState, 0, 1);
            tableLayoutPanel1.Controls.Add(sbOk, 0, 2);
            tableLayoutPanel1.Location = new Point(10, 10);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.TabIndex = 3;

            AcceptButton = sbOk;
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(271, 100);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "Alert";
            Padding = new Padding(10);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Alert";
            TopMost = true;
            ((ISupportInitialize)checkedState.Properties).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
