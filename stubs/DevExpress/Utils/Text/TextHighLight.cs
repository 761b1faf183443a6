// Stand-in for DevExpress.Utils.Text.TextHighLight: a part of a text drawn in its own colours.
using System.Drawing;

namespace DevExpress.Utils.Text
{
    public class TextHighLight
    {
        public TextHighLight(int startIndex, int length, Color backColor, Color foreColor)
        {
            StartIndex = startIndex;
            Length = length;
            BackColor = backColor;
            ForeColor = foreColor;
        }

        public int StartIndex { get; }

        public int Length { get; }

        public Color BackColor { get; }

        public Color ForeColor { get; }
    }
}
