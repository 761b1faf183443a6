// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.HitTestResultType: what part of an
// editor a point is over.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public enum HitTestResultType
    {
        None,
        ViewMargin,
        ViewTextArea
    }
}
