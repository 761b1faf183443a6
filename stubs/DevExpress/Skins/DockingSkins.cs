// Stand-in for DevExpress.Skins.DockingSkins: the skin of docking panels and document tabs, and the names of its elements.
namespace DevExpress.Skins
{
    public static class DockingSkins
    {
        public const string SkinDockWindow = "DockWindow";
        public const string SkinDockWindowBorder = "DockWindowBorder";
        public const string SkinDocumentGroupTabHeader = "DocumentGroupTabHeader";
        public const string SkinDocumentGroupTabPane = "DocumentGroupTabPane";
        public const string SkinTabHeader = "TabHeader";

        public static Skin GetSkin(ISkinProvider provider) => Skin.GetSkin("Docking", provider);
    }
}
