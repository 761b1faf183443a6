// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel: the application's chosen skin and SVG
// palette. Nothing is painted by skin here; the choice is kept for those who read it.
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel : ISkinProvider
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public UserLookAndFeel ActiveLookAndFeel => this;

        public string SkinName { get; private set; } = string.Empty;

        public string ActiveSvgPaletteName { get; private set; } = string.Empty;

        public void SetSkinStyle(string skinName, string paletteName)
        {
            SkinName = skinName;
            ActiveSvgPaletteName = paletteName;
        }
    }
}
