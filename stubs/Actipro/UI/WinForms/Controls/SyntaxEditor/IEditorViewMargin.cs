// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorViewMargin: a margin beside
// a view's text, such as the line numbers.
using System.Windows.Forms;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditorViewMargin
    {
        string Key { get; }

        Visibility Visibility { get; }

        Control VisualElement { get; }
    }
}
