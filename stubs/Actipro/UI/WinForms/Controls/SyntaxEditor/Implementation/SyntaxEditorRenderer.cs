// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.SyntaxEditorRenderer,
// which draws the scroll bars and split buttons of a SyntaxEditor. The stand-in editor scrolls with
// WinForms scroll bars and has no split buttons, so it calls none of these, and they draw nothing.
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation
{
    public class SyntaxEditorRenderer
    {
        public virtual void DrawScrollBarBackground(PaintEventArgs e, Rectangle bounds, ScrollBar scrollBar)
        {
        }

        public virtual void DrawScrollBarBlockBackground(PaintEventArgs e, Rectangle bounds, IEditorView view)
        {
        }

        public virtual void DrawScrollBarButton(PaintEventArgs e, Rectangle bounds, ScrollBarButton button)
        {
        }

        public virtual void DrawScrollBarThumb(PaintEventArgs e, Rectangle bounds, ScrollBarThumb thumb)
        {
        }

        public virtual void DrawEditorViewSplitButton(PaintEventArgs e, Rectangle bounds, IEditorView view, System.Windows.Forms.Orientation orientation)
        {
        }
    }
}
