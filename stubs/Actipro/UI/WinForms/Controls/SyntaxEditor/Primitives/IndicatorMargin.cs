// Stand-in for the indicator margin of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor view:
// beside each line with a breakpoint a red dot, with a bookmark a blue box, with the current
// statement a yellow arrow, on the "IndicatorMargin" style's background.
using System.Drawing;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives
{
    internal class IndicatorMargin : EditorViewMarginBase
    {
        internal IndicatorMargin(IEditorView view) : base(view, "Indicator", EditorViewMarginPlacement.Left, new Ordering[0])
        {
        }

        public override Visibility Visibility => View.SyntaxEditor.IsIndicatorMarginVisible ? Visibility.Visible : Visibility.Collapsed;

        public override void Draw(TextViewDrawContext context)
        {
            context.FillRectangle(context.Bounds, context.IndicatorMarginBackground);
            SyntaxEditor editor = View.SyntaxEditor;
            var indicators = editor.Document.IndicatorManager;
            ITextSnapshot snapshot = editor.Document.CurrentSnapshot;
            int size = editor.LineHeight - 4;
            foreach (var bookmark in indicators.Bookmarks.GetInstances())
                context.FillRectangle(Glyph(bookmark.VersionRange, snapshot, size), Brushes.SteelBlue);
            foreach (var breakpoint in indicators.Breakpoints.GetInstances())
                context.Graphics.FillEllipse(Brushes.Firebrick, Glyph(breakpoint.VersionRange, snapshot, size));
            foreach (var statement in indicators.CurrentStatement.GetInstances())
            {
                Rectangle bounds = Glyph(statement.VersionRange, snapshot, size);
                context.Graphics.FillPolygon(Brushes.Gold, new[] { new Point(bounds.Left, bounds.Top), new Point(bounds.Right, bounds.Top + size / 2), new Point(bounds.Left, bounds.Bottom) });
            }
        }

        protected override Size MeasureOverride(Graphics g, Size availableSize) => new Size(View.SyntaxEditor.LineHeight + 4, availableSize.Height);

        private Rectangle Glyph(ITextVersionRange range, ITextSnapshot snapshot, int size)
        {
            int line = range.Translate(snapshot).StartLine.Index;
            return new Rectangle((Width - size) / 2, View.SyntaxEditor.LineTop(line) - Top + 2, size, size);
        }
    }
}
