// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ITextViewLine: a line as a view
// shows it.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface ITextViewLine
    {
        TextPosition StartPosition { get; }

        TextPosition VisibleStartPosition { get; }
    }
}
