// Stand-in for ActiproSoftware.UI.WinForms.Controls.Orientation: horizontal or vertical.
namespace ActiproSoftware.UI.WinForms.Controls
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
