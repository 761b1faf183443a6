// Stand-in for DevExpress.Skins.CommonSkins: the skin of common controls, and the names of its elements.
namespace DevExpress.Skins
{
    public static class CommonSkins
    {
        public const string SkinLabel = "Label";
        public const string SkinScrollButton = "ScrollButton";
        public const string SkinScrollButtonThumb = "ScrollButtonThumb";
        public const string SkinScrollButtonThumbVert = "ScrollButtonThumbVert";
        public const string SkinScrollShaft = "ScrollShaft";
        public const string SkinScrollShaftVert = "ScrollShaftVert";

        public static Skin GetSkin(ISkinProvider provider) => Skin.GetSkin("Common", provider);
    }
}
