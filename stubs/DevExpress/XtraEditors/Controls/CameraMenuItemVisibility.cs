// Stand-in for DevExpress.XtraEditors.Controls.CameraMenuItemVisibility: whether a picture
// editor's menu offers to take a picture from a camera.
namespace DevExpress.XtraEditors.Controls
{
    public enum CameraMenuItemVisibility
    {
        Auto,
        Always,
        Never
    }
}
