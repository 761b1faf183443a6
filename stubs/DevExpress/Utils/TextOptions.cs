// Stand-in for DevExpress.Utils.TextOptions: the alignment, wrapping and trimming of an
// appearance's text, also as the flags that draw it.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public Trimming Trimming { get; set; }

        public WordWrap WordWrap { get; set; }

        internal TextFormatFlags GetFlags()
        {
            TextFormatFlags flags = WordWrap == WordWrap.NoWrap ? TextFormatFlags.SingleLine : TextFormatFlags.WordBreak;
            if (HAlignment == HorzAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (HAlignment == HorzAlignment.Far)
                flags |= TextFormatFlags.Right;
            if (VAlignment == VertAlignment.Center)
                flags |= TextFormatFlags.VerticalCenter;
            else if (VAlignment == VertAlignment.Bottom)
                flags |= TextFormatFlags.Bottom;
            if (Trimming == Trimming.EllipsisCharacter || Trimming == Trimming.EllipsisWord)
                flags |= TextFormatFlags.EndEllipsis;
            else if (Trimming == Trimming.EllipsisPath)
                flags |= TextFormatFlags.PathEllipsis;
            return flags;
        }
    }
}
