// Stand-in for the selection margin of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor view:
// a strip before the text, in its background, where a click starts a line.
using System.Drawing;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives
{
    internal class SelectionMargin : EditorViewMarginBase
    {
        internal SelectionMargin(IEditorView view) : base(view, "Selection", EditorViewMarginPlacement.Left, new Ordering[0])
        {
        }

        public override Visibility Visibility => View.SyntaxEditor.IsSelectionMarginVisible ? Visibility.Visible : Visibility.Collapsed;

        public override void Draw(TextViewDrawContext context)
        {
            SyntaxEditor editor = View.SyntaxEditor;
            using (SolidBrush brush = new SolidBrush(editor.StyleColor("PlainText", false, editor.BackColor)))
                context.FillRectangle(context.Bounds, brush);
        }

        protected override Size MeasureOverride(Graphics g, Size availableSize) => new Size(6, availableSize.Height);
    }
}
