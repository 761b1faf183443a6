// Stand-in for DevExpress.Utils.Text.TextUtils: draws a text with one part highlighted.
using System;
using System.Drawing;

namespace DevExpress.Utils.Text
{
    public static class TextUtils
    {
        public static void DrawString(Graphics g, string text, Font font, Color foreColor, Rectangle bounds, StringFormat format, TextHighLight highLight)
        {
            int start = Math.Max(0, Math.Min(highLight.StartIndex, text.Length));
            int length = Math.Max(0, Math.Min(highLight.Length, text.Length - start));
            using (StringFormat ranges = (StringFormat)format.Clone())
            {
                ranges.SetMeasurableCharacterRanges(new[] { new CharacterRange(start, length) });
                foreach (Region region in g.MeasureCharacterRanges(text, font, bounds, ranges))
                    using (region)
                    using (Brush back = new SolidBrush(highLight.BackColor))
                        g.FillRegion(back, region);
            }
            using (Brush fore = new SolidBrush(foreColor))
                g.DrawString(text, font, fore, bounds, format);
        }
    }
}
