// Stand-in for ActiproSoftware.UI.WinForms.Controls.Visibility: whether a UI element shows.
namespace ActiproSoftware.UI.WinForms.Controls
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}
