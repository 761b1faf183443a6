using System;
using System.Drawing;
using System.Windows.Forms;
using CyneRex.TasksRunner.Properties;

namespace CyneRex.TasksRunner
{
    /// <summary>
    /// Окно сообщения при добавлении плагина; при вопросе о замене "Заменить" возвращает
    /// DialogResult.Yes.
    /// </summary>
    public class PluginLoaderForm : Form
    {
        private Label lblMessage;
        private Button btnReplace;
        private Button btnRename;
        private Button btnCancel;

        public PluginLoaderForm()
        {
            InitializeComponent();
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public bool IsReplaceQuestion { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            btnReplace.Visible = IsReplaceQuestion;
            btnRename.Visible = IsReplaceQuestion;
            AcceptButton = IsReplaceQuestion ? btnReplace : btnCancel;
            base.OnLoad(e);
        }

        private void InitializeComponent()
        {
            lblMessage = new Label();
            btnReplace = new Button();
            btnRename = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(360, 60);
            btnReplace.Location = new Point(48, 80);
            btnReplace.Size = new Size(100, 26);
            btnReplace.Text = TasksRunnerStringResources.заменить;
            btnReplace.DialogResult = DialogResult.Yes;
            btnRename.Location = new Point(156, 80);
            btnRename.Size = new Size(100, 26);
            btnRename.Text = TasksRunnerStringResources.изменить_имя;
            btnRename.DialogResult = DialogResult.No;
            btnCancel.Location = new Point(264, 80);
            btnCancel.Size = new Size(100, 26);
            btnCancel.Text = TasksRunnerStringResources.отмена;
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(384, 118);
            Controls.Add(lblMessage);
            Controls.Add(btnReplace);
            Controls.Add(btnRename);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = TasksRunnerStringResources.добавление_плагина;
            ResumeLayout(false);
        }
    }
}
