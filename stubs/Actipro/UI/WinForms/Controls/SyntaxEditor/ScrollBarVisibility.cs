// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility: when a
// scroll bar shows.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public enum ScrollBarVisibility
    {
        Auto,
        Visible,
        Hidden
    }
}
