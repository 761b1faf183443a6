// Stand-in for DevExpress.Utils.ToolTipControlInfo: the tip a client gives for an object.
using System.Drawing;

namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }

        public string Text { get; set; }

        public ToolTipAnchor ToolTipAnchor { get; set; }

        public ToolTipLocation ToolTipLocation { get; set; }

        public ToolTipIconType IconType { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public ToolTipType ToolTipType { get; set; }

        public Rectangle ObjectBounds { get; set; }
    }
}
