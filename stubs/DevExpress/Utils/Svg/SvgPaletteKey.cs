// Stand-in for DevExpress.Utils.Svg.SvgPaletteKey: the index and name under which a palette is kept.
namespace DevExpress.Utils.Svg
{
    public class SvgPaletteKey
    {
        public SvgPaletteKey(int index, string name)
        {
            Index = index;
            Name = name;
        }

        public int Index { get; }

        public string Name { get; }
    }
}
