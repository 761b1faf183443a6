// Stand-in for DevExpress.Skins.SkinImage: the vector picture of a skin element, kept as its
// palettes.
using DevExpress.Utils.Svg;

namespace DevExpress.Skins
{
    public class SkinImage
    {
        public SvgPaletteDictionary SvgPalettes { get; } = new SvgPaletteDictionary();
    }
}
