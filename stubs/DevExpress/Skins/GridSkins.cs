// Stand-in for DevExpress.Skins.GridSkins: the skin of grids, and the names of its elements.
namespace DevExpress.Skins
{
    public static class GridSkins
    {
        public const string SkinGridEvenRow = "GridEvenRow";
        public const string SkinGridLine = "GridLine";
        public const string SkinIndicator = "Indicator";

        public static Skin GetSkin(ISkinProvider provider) => Skin.GetSkin("Grid", provider);
    }
}
