using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UserDialogs
{
    /// <summary>
    /// Modal login and password request with a checkbox to ignore further requests. Login,
    /// Password and CheckedState read the controls directly.
    /// </summary>
    public sealed class Authenticate : XtraForm
    {
        IContainer components = null;SimpleButton sbOk;SimpleButton sbCancel;TextEdit teLogin;TextEdit tePassword;
        LabelControl lbLogin;LabelControl lbPassword;CheckEdit checkedState;

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        public string Login
        {
            get { return teLogin.Text; }
        }

        public string Password
        {
            get { return tePassword.Text; }
        }

        public bool CheckedState
        {
            get { return checkedState.Checked; }
        }

        public Authenticate()
        {
            InitializeComponent();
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
            sbCancel = new SimpleButton();
            teLogin = new TextEdit();
            tePassword = new TextEdit();
            lbLogin = new LabelControl();
            lbPassword = new LabelControl();
            checkedState = new CheckEdit();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            ((ISupportInitialize)teLogin.Properties).BeginInit();
            ((ISupportInitialize)tePassword.Properties).BeginInit();
            ((ISupportInitialize)checkedState.Properties).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            lbLogin.Anchor = AnchorStyles.Left;
            lbLogin.Name = "lbLogin";
            lbLogin.TabIndex = 5;
            lbLogin.Text = Properties.UserDialogsStringResources.логин;

            teLogin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            teLogin.Name = "teLogin";
            teLogin.Size = new Size(180, 20);
            teLogin.TabIndex = 0;

            lbPassword.Anchor = AnchorStyles.Left;
            lbPassword.Name = "lbPassword";
            lbPassword.TabIndex = 6;
            lbPassword.Text = Properties.UserDialogsStringResources.пароль;

            tePassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tePassword.Name = "tePassword";
            tePassword.Properties.PasswordChar = '*';
            tePassword.Size = new Size(180, 20);
            tePassword.TabIndex = 1;

            checkedState.AutoSize = true;
            checkedState.Name = "checkedState";
            checkedState.Properties.Caption = Properties.UserDialogsStringResources.игнорировать_запросы_авторизации_;
            checkedState.TabIndex = 2;

            sbOk.Anchor = AnchorStyles.Right;
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(76, 24);
            sbOk.TabIndex = 3;
            sbOk.Text = Properties.UserDialogsStringResources.оk;

            sbCancel.Anchor = AnchorStyles.Left;
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Name = "sbCancel";
            sbCancel.Size = new Size(76, 24);
            sbCancel.TabIndex = 4;
            sbCancel.Text = "Cancel";

            tableLayoutPanel2.Anchor = AnchorStyles.None;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(sbOk, 0, 0);
            tableLayoutPanel2.Controls.Add(sbCancel, 1, 0);
            tableLayoutPanel2.Margin = new Padding(0, 7, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.TabIndex = 8;

            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lbLogin, 0, 0);
            tableLayoutPanel1.Controls.Add(teLogin, 1, 0);
            tableLayoutPanel1.Controls.Add(lbPassword, 0, 1);
            tableLayoutPanel1.Controls.Add(tePassword, 1, 1);
            tableLayoutPanel1.Controls.Add(checkedState, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel1.SetColumnSpan(checkedState, 2);
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 2);
            tableLayoutPanel1.Location = new Point(10, 10);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.TabIndex = 7;

            AcceptButton = sbOk;
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = sbCancel;
            ClientSize = new Size(271, 128);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "Authenticate";
            Padding = new Padding(10);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.UserDialogsStringResources.авторизация;
            TopMost = true;
            ((ISupportInitialize)teLogin.Properties).EndInit();
            ((ISupportInitialize)tePassword.Properties).EndInit();
            ((ISupportInitialize)checkedState.Properties).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
