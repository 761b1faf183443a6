// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation.EditorViewMarginBase,
// the base of a margin beside a view's text: a WinForms control that the editor places by its
// measured size, that paints through Draw and hands its mouse events on to the editor in the
// editor's coordinates. The orderings are kept; margins go in the order they were made.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation
{
    public abstract class EditorViewMarginBase : Control, IEditorViewMargin
    {
        protected EditorViewMarginBase(IEditorView view, string key, EditorViewMarginPlacement placement, IEnumerable<Ordering> orderings)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            View = view;
            Key = key;
            Placement = placement;
            Orderings = orderings;
        }

        public IEditorView View { get; }

        public string Key { get; }

        public EditorViewMarginPlacement Placement { get; }

        public IEnumerable<Ordering> Orderings { get; }

        public virtual Visibility Visibility => Visibility.Visible;

        public Control VisualElement => this;

        public virtual void Draw(TextViewDrawContext context)
        {
        }

        protected virtual Size MeasureOverride(Graphics g, Size availableSize) => Size.Empty;

        internal Size Measure(Graphics g, Size availableSize) => MeasureOverride(g, availableSize);

        protected override void OnPaint(PaintEventArgs e)
        {
            TextViewDrawContext context = new TextViewDrawContext(e.Graphics, ClientRectangle, View.SyntaxEditor);
            Draw(context);
            context.Release();
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            View.SyntaxEditor.OnMarginMouseDown(ToEditor(e));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            View.SyntaxEditor.OnMarginMouseMove(ToEditor(e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            View.SyntaxEditor.OnMarginMouseUp(ToEditor(e));
        }

        private MouseEventArgs ToEditor(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta);
    }
}
