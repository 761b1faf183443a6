// Stand-in for the line number margin of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
// view: the number of each line, from 1, in the colours of the "LineNumbers" style.
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives
{
    internal class LineNumberMargin : EditorViewMarginBase
    {
        internal LineNumberMargin(IEditorView view) : base(view, "Line Number", EditorViewMarginPlacement.Left, new Ordering[0])
        {
        }

        public override Visibility Visibility => View.SyntaxEditor.IsLineNumberMarginVisible ? Visibility.Visible : Visibility.Collapsed;

        public override void Draw(TextViewDrawContext context)
        {
            SyntaxEditor editor = View.SyntaxEditor;
            using (SolidBrush brush = new SolidBrush(editor.StyleColor("LineNumbers", false, editor.StyleColor("PlainText", false, editor.BackColor))))
                context.FillRectangle(context.Bounds, brush);
            Color color = editor.StyleColor("LineNumbers", true, SystemColors.GrayText);
            foreach (int line in editor.VisibleLines())
            {
                Rectangle bounds = new Rectangle(0, editor.LineTop(line) - Top, Width - 4, editor.LineHeight);
                TextRenderer.DrawText(context.Graphics, (line + 1).ToString(), editor.Font, bounds, color, TextFormatFlags.Right | TextFormatFlags.NoPadding);
            }
        }

        protected override Size MeasureOverride(Graphics g, Size availableSize)
        {
            int digits = Math.Max(2, View.CurrentSnapshot.Lines.Count.ToString().Length);
            return new Size(TextRenderer.MeasureText(new string('0', digits), View.SyntaxEditor.Font, Size.Empty, TextFormatFlags.NoPadding).Width + 8, availableSize.Height);
        }
    }
}
