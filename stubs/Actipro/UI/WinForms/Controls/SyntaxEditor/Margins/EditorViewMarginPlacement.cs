// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement:
// the side of a view a margin goes on.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins
{
    public enum EditorViewMarginPlacement
    {
        Left,
        Top
    }
}
