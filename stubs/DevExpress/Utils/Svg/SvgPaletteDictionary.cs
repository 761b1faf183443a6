// Stand-in for DevExpress.Utils.Svg.SvgPaletteDictionary: the palettes of a skin or skin image,
// each under its own key, also found by the key's index.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.Utils.Svg
{
    public class SvgPaletteDictionary : Dictionary<SvgPaletteKey, SvgPalette>
    {
        /// <summary>
        /// Colour slots of a palette made on first use (the most an element palette is read with).
        /// </summary>
        private const int BlankColorCount = 5;

        /// <summary>
        /// The first palette kept under that index. The stand-in skin ships no skin data, so a
        /// palette it lacks is made on first use, with blank colour slots that the callers point
        /// at skin colours.
        /// </summary>
        public SvgPalette this[int index]
        {
            get
            {
                SvgPaletteKey key = Keys.FirstOrDefault(k => k.Index == index);
                if (key != null)
                    return this[key];
                SvgPalette palette = new SvgPalette();
                for (int i = 0; i < BlankColorCount; i++)
                    palette.Colors.Add(new SvgColor(null, Color.Empty));
                Add(new SvgPaletteKey(index, null), palette);
                return palette;
            }
        }

        /// <summary>
        /// The palette kept under that name, or null.
        /// </summary>
        public SvgPalette this[string name] => this.FirstOrDefault(pair => pair.Key.Name == name).Value;
    }
}
