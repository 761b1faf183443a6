// Stand-in for DevExpress.XtraBars.Bar: a toolbar of item links, shown as a ToolStrip in its
// manager's dock control on the side it docks to.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar
    {
        public string BarName { get; set; }

        public int BarItemHorzIndent { get; set; }

        public int BarItemVertIndent { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        public BarOptions OptionsBar { get; } = new BarOptions();

        public string Text { get; set; }

        internal ToolStrip ToolStrip { get; private set; }

        /// <summary>
        /// Makes the designer's links into item links and shows the bar in the dock control of
        /// its side.
        /// </summary>
        internal void Show(BarManager manager)
        {
            foreach (LinkPersistInfo info in LinksPersistInfo)
                ItemLinks.Add(info.Item, info.BeginGroup);
            LinksPersistInfo.Clear();
            BarDockControl dock = manager.DockControls.Find(control => control.Dock.ToString() == DockStyle.ToString());
            if (dock == null || ToolStrip != null)
                return;
            bool vertical = DockStyle == BarDockStyle.Left || DockStyle == BarDockStyle.Right;
            ToolStrip = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow, Text = Text };
            foreach (BarItemLink link in ItemLinks)
            {
                if (link.BeginGroup)
                    ToolStrip.Items.Add(new ToolStripSeparator());
                link.View = link.Item.CreateView(false);
                ToolStrip.Items.Add(link.View);
            }
            dock.Controls.Add(ToolStrip);
        }
    }
}
