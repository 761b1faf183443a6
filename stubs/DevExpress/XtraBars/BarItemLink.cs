// Stand-in for DevExpress.XtraBars.BarItemLink: an item as shown in one bar or menu.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; set; }

        /// <summary>
        /// Where the link is on the screen; empty while it is not shown.
        /// </summary>
        public Rectangle ScreenBounds => View?.Owner == null || !View.Owner.IsHandleCreated ? Rectangle.Empty : View.Owner.RectangleToScreen(View.Bounds);

        internal ToolStripItem View { get; set; }
    }
}
