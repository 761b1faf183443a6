// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.TextViewDrawContext: what a view
// hands to the drawing of a margin or an indicator's glyph: the graphics, the bounds drawn in and
// the brushes of the editor's styles.
using System.Drawing;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class TextViewDrawContext
    {
        private readonly SyntaxEditor _editor;
        private Brush _indicatorMarginBackground;

        internal TextViewDrawContext(Graphics graphics, Rectangle bounds, SyntaxEditor editor)
        {
            Graphics = graphics;
            Bounds = bounds;
            _editor = editor;
        }

        public Rectangle Bounds { get; }

        /// <summary>
        /// The background of the "IndicatorMargin" style, or the colour of controls.
        /// </summary>
        public Brush IndicatorMarginBackground => _indicatorMarginBackground ?? (_indicatorMarginBackground = new SolidBrush(_editor.StyleColor("IndicatorMargin", false, SystemColors.Control)));

        internal Graphics Graphics { get; }

        public void FillRectangle(Rectangle bounds, Brush brush) => Graphics.FillRectangle(brush, bounds);

        internal void Release() => _indicatorMarginBackground?.Dispose();
    }
}
