// Stand-in for DevExpress.Utils.Svg.ISvgPaletteProvider, the palette an SvgImage may be drawn with.
namespace DevExpress.Utils.Svg
{
    public interface ISvgPaletteProvider
    {
    }
}
