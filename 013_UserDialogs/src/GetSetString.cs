/*
 * A small modal dialog collects one line of text, meant as tags separated by ';'. BeginShow clears
 * the text box, shows the form and copies the text into _result only when the dialog ends with OK
 * and the box is not empty. Result and Tags read that stored value afterwards. Pressing Return in
 * the box closes the form with OK, the same as the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UserDialogs
{
    public class GetSetString : XtraForm
    {
        IContainer components = null;SimpleButton sbOk;TextEdit teString;LabelControl lbText;

        /// <summary>
        /// Starts empty, and keeps its previous value whenever BeginShow returns Cancel.
        /// </summary>
        string _result = string.Empty;
        public string[] Tags
        {
            get
            {
                // Empty pieces are kept: "a; b;" gives "a", "b" and "", and an empty _result gives
                // one empty string.
                string[] tags = _result.Split(';');
                for (int i = 0; i < tags.Length; i++)
                {
                    tags[i] = tags[i].Trim();
                }
                return tags;
            }
        }
        public string Result
        {
            get { return _result; }
        }

        public GetSetString()
        {
            InitializeComponent();

            lbText.Text = Properties.UserDialogsStringResources.введите_тэги_через_знак__например;
            Text = Properties.UserDialogsStringResources.установка_тегов;
        }

        public GetSetString(string caption, string text)
        {
            InitializeComponent();

            lbText.Text = text;
            Text = caption;
        }

        public DialogResult BeginShow()
        {
            teString.Text = string.Empty;
            // An empty box is reported as Cancel, even if OK or Return closed the form.
            if (ShowDialog() == DialogResult.OK && teString.Text != string.Empty)
            {
                _result = teString.Text;
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }

        private void TeString_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                Close();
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
            sbOk = new SimpleButton();
            teString = new TextEdit();
            lbText = new LabelControl();
            ((ISupportInitialize)teString.Properties).BeginInit();
            SuspendLayout();

            sbOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Location = new Point(289, 25);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(75, 23);
            sbOk.TabIndex = 1;
            sbOk.Text = "OK";

            teString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            teString.Location = new Point(12, 27);
            teString.Name = "teString";
            teString.Size = new Size(271, 20);
            teString.TabIndex = 0;
            teString.PreviewKeyDown += new PreviewKeyDownEventHandler(TeString_PreviewKeyDown);

            lbText.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            lbText.Location = new Point(12, 8);
            lbText.Name = "lbText";
            lbText.Size = new Size(241, 13);
            lbText.TabIndex = 2;
            lbText.Text = UserDialogs.Properties.UserDialogsStringResources.введите_тэги_через_знак__например9341bb12_b80f_4377_ae4b_4b6e6ad80b17;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(376, 58);
            Controls.Add(lbText);
            Controls.Add(teString);
            Controls.Add(sbOk);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximumSize = new Size(542, 97);
            Name = "GetSetString";
            StartPosition = FormStartPosition.CenterParent;
            Text = "GetString";
            ((ISupportInitialize)teString.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
