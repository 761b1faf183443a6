// Stand-in for the completion list window of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt:
// a borderless window with the items and the selected item's description, shown without taking
// the focus from the editor.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    internal class CompletionPopup : Form
    {
        private readonly Label _description = new Label { Dock = DockStyle.Bottom, Height = 36, Visible = false };

        internal CompletionPopup(CompletionSession session, IEnumerable<CompletionItem> items)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(240, 160);
            List = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            List.Items.AddRange(items.Cast<object>().ToArray());
            List.SelectedIndexChanged += (sender, e) =>
            {
                _description.Text = SelectedItem?.DescriptionProvider?.GetContent() as string;
                _description.Visible = !string.IsNullOrEmpty(_description.Text);
            };
            List.DoubleClick += (sender, e) =>
            {
                if (SelectedItem != null)
                    session.Commit(SelectedItem);
            };
            Controls.Add(List);
            Controls.Add(_description);
        }

        internal ListBox List { get; }

        internal CompletionItem SelectedItem
        {
            get { return (CompletionItem)List.SelectedItem; }
            set { List.SelectedItem = value; }
        }

        protected override bool ShowWithoutActivation => true;
    }
}
