// Stand-in for the view line class of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor: one
// document line, as no line wraps here.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class TextViewLine : ITextViewLine
    {
        internal TextViewLine(int line)
        {
            VisibleStartPosition = new TextPosition(line, 0);
        }

        public TextPosition VisibleStartPosition { get; }
    }
}
