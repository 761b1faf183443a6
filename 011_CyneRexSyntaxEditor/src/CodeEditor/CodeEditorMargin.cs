/*
 * Adds a thin strip above the text area, with a height that scales with display DPI. It paints the
 * part of the strip above the indicator margin with that margin's background, and only does so
 * while the indicator margin is shown and present in the view.
 */
using System.Drawing;
using System.Linq;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using System.Windows.Forms;

namespace CyneRex.SyntaxEditor.CodeEditor
{
    public class CodeEditorMargin : EditorViewMarginBase
    {
        readonly int MarginHeight = 5;

        public CodeEditorMargin(IEditorView view) : base(view, "Custom", EditorViewMarginPlacement.Top, new Ordering[0]) {}

        public override void Draw(TextViewDrawContext context)
        {
            if (View.SyntaxEditor.IsIndicatorMarginVisible)
            {
                var m = View.Margins.FirstOrDefault(x => x.Key == "Indicator");
                if (m != null)
                {
                    // The horizontal span comes from the indicator margin's bounds, and the
                    // vertical span from this strip's own drawing bounds.
                    var rect = new Rectangle(new Point(m.VisualElement.Bounds.Left, context.Bounds.Top), new Size(m.VisualElement.Bounds.Width, context.Bounds.Height));

                    var brush = context.IndicatorMarginBackground;
                    if (brush != null)
                        context.FillRectangle(rect, brush);
                }
            }
        }

        protected override Size MeasureOverride(Graphics g, Size availableSize)
        {
            if (this.Visibility == Visibility.Collapsed)
            {
                return new Size(0, 0);
            }
            // At 144 DPI the factor is 1.5, so the 5-pixel height becomes 7 after truncation.
            float scaleFactor = g.DpiX / 96.0f;
            return new Size(availableSize.Width, (int)(this.MarginHeight * scaleFactor));
        }
    }
}
