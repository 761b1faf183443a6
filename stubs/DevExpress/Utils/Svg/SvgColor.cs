// Stand-in for DevExpress.Utils.Svg.SvgColor: a named colour of an SVG palette, which may follow
// a skin colour given by its id.
using System.Drawing;

namespace DevExpress.Utils.Svg
{
    public class SvgColor
    {
        public SvgColor(string name, Color value)
        {
            Name = name;
            Value = value;
        }

        public SvgColor(string name, Color value, string skinColorId) : this(name, value)
        {
            SkinColorId = skinColorId;
        }

        public string Name { get; }

        public Color Value { get; }

        public string SkinColorId { get; set; }

        public double Opacity { get; set; } = 1;
    }
}
