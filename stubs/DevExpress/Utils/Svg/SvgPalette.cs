// Stand-in for DevExpress.Utils.Svg.SvgPalette: a list of named colours.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils.Svg
{
    public class SvgPalette
    {
        public List<SvgColor> Colors { get; } = new List<SvgColor>();

        /// <summary>
        /// The first colour of that name, or null.
        /// </summary>
        public SvgColor this[string name] => Colors.FirstOrDefault(color => color.Name == name);
    }
}
