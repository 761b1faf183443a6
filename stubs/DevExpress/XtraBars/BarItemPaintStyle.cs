// Stand-in for DevExpress.XtraBars.BarItemPaintStyle: whether a bar item in a bar shows its image
// alone (Standard, when it has one) or its caption too.
namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle
    {
        Standard,
        CaptionGlyph
    }
}
