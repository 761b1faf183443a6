// Stand-in for the view line class of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor: one
// document line, as no line wraps here.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class TextViewLine : ITextViewLine
    {
        internal TextViewLine(int line)
        {
            StartPosition = new TextPosition(line, 0);
        }

        public TextPosition StartPosition { get; }

        public TextPosition VisibleStartPosition => StartPosition;
    }
}
