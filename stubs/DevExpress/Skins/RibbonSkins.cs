// Stand-in for DevExpress.Skins.RibbonSkins: the skin of the ribbon and status bar, and the names of its elements.
namespace DevExpress.Skins
{
    public static class RibbonSkins
    {
        public const string SkinApplicationButtonContainerControl = "ApplicationButtonContainerControl";
        public const string SkinBackstageViewControlLeftPane = "BackstageViewControlLeftPane";
        public const string SkinContextTabHeaderPageMask = "ContextTabHeaderPageMask";
        public const string SkinContextTabPanel = "ContextTabPanel";
        public const string SkinStatusBarBackground = "StatusBarBackground";
        public const string SkinStatusBarFormBackground = "StatusBarFormBackground";
        public const string SkinTabHeaderPage = "TabHeaderPage";
        public const string SkinTabPanel = "TabPanel";

        public static Skin GetSkin(ISkinProvider provider) => Skin.GetSkin("Ribbon", provider);
    }
}
