// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditAction: an edit a view runs.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditAction
    {
        void Execute(IEditorView view);
    }
}
