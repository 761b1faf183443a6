/*
 * A modal prompt shows a message, a text box filled with the caller's starting value, an optional
 * checkbox and OK/Cancel buttons. A one-column table stacks the label, the text box panel, the
 * checkbox and the button row, and the form sizes itself to fit. Result and CheckedState read the
 * controls directly, so they are valid after ShowDialog returns and until the form is disposed.
 * The caller tells OK from Cancel by the returned DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UserDialogs
{
    public sealed class Prompt : XtraForm 
    {
        IContainer components = null;SimpleButton sbOk;TextEdit teString;LabelControl lbText;
        SimpleButton sbCancel;CheckEdit checkedState;

        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;

        public string Result
        {
            // Returns the current text whichever button closed the form.
            get { return teString.Text; }
        }

        public bool CheckedState
        {
            get { return checkedState.Checked; }
        }

        #region Constructor

        public Prompt()
        {
            InitializeComponent();
        }

        public Prompt(string title, string message, string original, string checkMessage, bool aCheckedState)
        {
            InitializeComponent();

            //Ресайз формы под текст
            tableLayoutPanel1.SizeChanged += TableLayoutPanel1SizeChanged;

            Text = title;
            lbText.Text = message;
            teString.Text = original;

            // With no check message the checkbox stays hidden and aCheckedState is ignored, so
            // CheckedState keeps the control's initial value.
            if (string.IsNullOrEmpty(checkMessage))
            {
                checkedState.Visible = false;
            }
            else
            {
                checkedState.Checked = aCheckedState;
                checkedState.Text = checkMessage;
                checkedState.Visible = true;
            }
        }

        private void TableLayoutPanel1SizeChanged(object sender, EventArgs e)
        {
            // Example: a 200-pixel button table in a 138-pixel form makes the form 250 high.
            if (tableLayoutPanel1.Height > Height)
                Height = tableLayoutPanel1.Height + 50;
        }

        #endregion

        #region Events

        private void OkClick(object sender, EventArgs e)
        {
            // DialogResult is set before Close so ShowDialog returns this value.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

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
            teString = new TextEdit();
            lbText = new LabelControl();
            sbCancel = new SimpleButton();
            checkedState = new CheckEdit();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel1 = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)teString.Properties).BeginInit();
            ((ISupportInitialize)checkedState.Properties).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            sbOk.Anchor = AnchorStyles.Right;
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Location = new Point(24, 3);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(76, 24);
            sbOk.TabIndex = 1;
            sbOk.Text = "OK";
            sbOk.Click += OkClick;

            teString.Anchor = AnchorStyles.Top;
            teString.EditValue = "";
            teString.Location = new Point(3, 3);
            teString.Name = "teString";
            teString.Size = new Size(244, 20);
            teString.TabIndex = 0;

            lbText.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbText.Dock = DockStyle.Top;
            lbText.Location = new Point(0, 0);
            lbText.Margin = new Padding(0);
            lbText.MinimumSize = new Size(250, 23);
            lbText.Name = "lbText";
            lbText.Padding = new Padding(5);
            lbText.Size = new Size(250, 23);
            lbText.TabIndex = 2;
            lbText.Text = "Text";

            sbCancel.Anchor = AnchorStyles.Left;
            sbCancel.DialogResult = DialogResult.OK;
            sbCancel.Location = new Point(106, 3);
            sbCancel.Name = "sbCancel";
            sbCancel.Size = new Size(76, 24);
            sbCancel.TabIndex = 3;
            sbCancel.Text = "Cancel";
            sbCancel.Click += CancelClick;

            checkedState.Location = new Point(0, 50);
            checkedState.Margin = new Padding(0);
            checkedState.Name = "checkedState";
            checkedState.Properties.Caption = "";
            checkedState.Size = new Size(40, 19);
            checkedState.TabIndex = 16;
            checkedState.Visible = false;

            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(panel1, 0, 1);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel1, 0, 3);
            tableLayoutPanel2.Controls.Add(checkedState, 0, 2);
            tableLayoutPanel2.Controls.Add(lbText, 0, 0);
            tableLayoutPanel2.Location = new Point(10, 10);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(250, 106);
            tableLayoutPanel2.TabIndex = 17;

            panel1.Controls.Add(teString);
            panel1.Location = new Point(0, 23);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(250, 27);
            panel1.TabIndex = 18;

            tableLayoutPanel1.Anchor = AnchorStyles.Bottom;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 97F));
            tableLayoutPanel1.Controls.Add(sbOk, 0, 0);
            tableLayoutPanel1.Controls.Add(sbCancel, 1, 0);
            tableLayoutPanel1.Location = new Point(25, 76);
            tableLayoutPanel1.Margin = new Padding(0, 7, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(200, 30);
            tableLayoutPanel1.TabIndex = 18;

            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(271, 128);
            Controls.Add(tableLayoutPanel2);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimumSize = new Size(277, 138);
            Name = "Prompt";
            Padding = new Padding(10);
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Prompt";
            TopMost = true;
            ((ISupportInitialize)teString.Properties).EndInit();
            ((ISupportInitialize)checkedState.Properties).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
