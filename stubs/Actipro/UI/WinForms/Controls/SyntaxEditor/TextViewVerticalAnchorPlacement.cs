// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.TextViewVerticalAnchorPlacement:
// where in a view a scrolled-to line goes.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public enum TextViewVerticalAnchorPlacement
    {
        Top,
        Center,
        Bottom
    }
}
