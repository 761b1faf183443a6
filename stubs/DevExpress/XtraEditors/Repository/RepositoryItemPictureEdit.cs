// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit, the settings of a
// PictureEdit; the picture is only shown, so they are kept without effect.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowFocused { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public BorderStyles BorderStyle { get; set; }

        public bool ReadOnly { get; set; }

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public bool ShowMenu { get; set; }
    }
}
