// Stand-in for DevExpress.Skins.BarSkins: the skin of bars and menus, and the names of its elements.
namespace DevExpress.Skins
{
    public static class BarSkins
    {
        public const string SkinBar = "Bar";
        public const string SkinPopupMenuCheck = "PopupMenuCheck";

        public static Skin GetSkin(ISkinProvider provider) => Skin.GetSkin("Bar", provider);
    }
}
