// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IHitTestResult: what is under a
// point of an editor: the margin, and the offset and position of the text there.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IHitTestResult
    {
        HitTestResultType Type { get; }

        IEditorViewMargin ViewMargin { get; }

        int Offset { get; }

        TextPosition Position { get; }
    }
}
