using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UserDialogs
{
    /// <summary>
    /// Modal question answered Yes or No, with an optional checkbox; CheckedState reads the checkbox.
    /// </summary>
    public sealed class Confirm : XtraForm
    {
        IContainer components = null;SimpleButton sbYes;SimpleButton sbNo;LabelControl lbText;CheckEdit checkedState;

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        public bool CheckedState
        {
            get { return checkedState.Checked; }
        }

        public Confirm(string message, string title, string checkText, bool isChecked)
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
            sbYes = new SimpleButton();
            sbNo = new SimpleButton();
            lbText = new LabelControl();
            checkedState = new CheckEdit();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            ((ISupportInitialize)checkedState.Properties).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            sbYes.Anchor = AnchorStyles.Right;
            sbYes.DialogResult = DialogResult.Yes;
            sbYes.Name = "sbYes";
            sbYes.Size = new Size(76, 24);
            sbYes.TabIndex = 0;
            sbYes.Text = "Yes";

            sbNo.Anchor = AnchorStyles.Left;
            sbNo.DialogResult = DialogResult.No;
            sbNo.Name = "sbNo";
            sbNo.Size = new Size(76, 24);
            sbNo.TabIndex = 1;
            sbNo.Text = "No";

            tableLayoutPanel2.Anchor = AnchorStyles.None;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(sbYes, 0, 0);
            tableLayoutPanel2.Controls.Add(sbNo, 1, 0);
            tableLayoutPanel2.Margin = new Padding(0, 7, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.TabIndex = 4;

            lbText.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbText.Dock = DockStyle.Top;
            lbText.Margin = new Padding(0);
            lbText.MinimumSize = new Size(250, 23);
            lbText.Name = "lbText";
            lbText.Padding = new Padding(5);
            lbText.Size = new Size(250, 23);
            lbText.TabIndex = 3;
            lbText.Text = "Text";

            checkedState.AutoSize = true;
            checkedState.Margin = new Padding(0);
            checkedState.Name = "checkedState";
            checkedState.Properties.Caption = "";
            checkedState.TabIndex = 2;

            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lbText, 0, 0);
            tableLayoutPanel1.Controls.Add(checkedState, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 2);
            tableLayoutPanel1.Location = new Point(10, 10);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.TabIndex = 3;

            AcceptButton = sbYes;
            CancelButton = sbNo;
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(271, 100);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "Confirm";
            Padding = new Padding(10);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Confirm";
            TopMost = true;
            ((ISupportInitialize)checkedState.Properties).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
