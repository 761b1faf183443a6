// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.IEditorViewMarginFactory:
// makes the margins of a view.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins
{
    public interface IEditorViewMarginFactory
    {
        IEditorViewMarginCollection CreateMargins(IEditorView view);
    }
}
