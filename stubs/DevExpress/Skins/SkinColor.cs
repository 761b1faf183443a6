// Stand-in for DevExpress.Skins.SkinColor: the colours and font weight of a skin element.
using System.Drawing;

namespace DevExpress.Skins
{
    public class SkinColor
    {
        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Color SolidImageCenterColor { get; set; }

        public bool FontBold { get; set; }
    }
}
