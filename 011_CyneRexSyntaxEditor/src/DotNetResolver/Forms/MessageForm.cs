/*
 * Shows a modal warning dialog with a caption, a message beside a warning image, and a list of
 * text items above an OK button. Show fills these through the properties and returns the dialog
 * result.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyneRex.SyntaxEditor.Properties;

namespace CyneRex.SyntaxEditor.DotNetResolver.Forms
{
    public class MessageForm : XtraForm
    {
        private IContainer components;
        private TableLayoutPanel logoTable;
        private PictureBox logo;
        private SimpleButton okButton;
        private TableLayoutPanel mainTable;
        private ListBoxControl listBox;
        private Label info;

        public string Caption
        {
            get => Text;
            set
            {
                Text = value;
            }
        }

        public string Message
        {
            get => info.Text;
            set
            {
                info.Text = value;
            }
        }

        public List<string> Items
        {
            // Items are read back as their ToString text, so each call to the getter returns a new
            // list, and changing that list does not change the dialog.
            get => listBox.Items.Cast<object>().Select(item => item.ToString()).ToList();
            set
            {
                // Setting the property replaces every entry, and a null list throws.
                listBox.Items.Clear();
                foreach (var item in value)
                {
                    listBox.Items.Add(item);
                }
            }
        }

        public MessageForm()
        {
            InitializeComponent();
        }

        public static DialogResult Show(string message, string caption, List<string> items)
        {
            var f = new MessageForm
            {
                Caption = caption,
                Message = message,
                Items = items,
            };
            // The OK button carries DialogResult.OK, so clicking it closes the dialog and makes
            // ShowDialog return OK.
            return f.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// mainTable stacks three rows: the image with the message, then the list, which takes all
        /// the remaining height, then the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.logoTable = new System.Windows.Forms.TableLayoutPanel();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.logo = new System.Windows.Forms.PictureBox();
            this.mainTable = new System.Windows.Forms.TableLayoutPanel();
            this.listBox = new DevExpress.XtraEditors.ListBoxControl();
            this.info = new System.Windows.Forms.Label();
            this.logoTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.mainTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBox)).BeginInit();
            this.SuspendLayout();
            // 
            // logoTable
            // 
            this.logoTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoTable.ColumnCount = 2;
            this.logoTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.logoTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.logoTable.Controls.Add(this.logo, 0, 0);
            this.logoTable.Controls.Add(this.info, 1, 0);
            this.logoTable.Location = new System.Drawing.Point(3, 3);
            this.logoTable.Name = "logoTable";
            this.logoTable.RowCount = 1;
            this.logoTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.logoTable.Size = new System.Drawing.Size(491, 80);
            this.logoTable.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(198, 222);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // logo
            // 
            this.logo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logo.Image = global::CyneRex.SyntaxEditor.Properties.Resources._1374232021_01_Warning_48x48;
            this.logo.Location = new System.Drawing.Point(3, 3);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(75, 74);
            this.logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logo.TabIndex = 0;
            this.logo.TabStop = false;
            // 
            // mainTable
            // 
            this.mainTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainTable.ColumnCount = 1;
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTable.Controls.Add(this.logoTable, 0, 0);
            this.mainTable.Controls.Add(this.okButton, 0, 2);
            this.mainTable.Controls.Add(this.listBox, 0, 1);
            this.mainTable.Location = new System.Drawing.Point(12, 12);
            this.mainTable.Name = "mainTable";
            this.mainTable.RowCount = 3;
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTable.Size = new System.Drawing.Size(497, 250);
            this.mainTable.TabIndex = 2;
            // 
            // listBox
            // 
            this.listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox.Location = new System.Drawing.Point(3, 89);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(491, 127);
            this.listBox.TabIndex = 2;
            // 
            // info
            // 
            this.info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.info.Location = new System.Drawing.Point(84, 21);
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(404, 38);
            this.info.TabIndex = 1;
            this.info.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.текст;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 266);
            this.Controls.Add(this.mainTable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.сообщение;
            this.logoTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.mainTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
