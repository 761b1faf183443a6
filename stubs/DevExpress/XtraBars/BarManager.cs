// Stand-in for DevExpress.XtraBars.BarManager, the component that owns the bars and menus of a
// form or user control: it holds its dock controls, owner, images and items, shows its bars when
// initialized and tells of each item's click.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Items = new BarItemCollection(this);
        }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public event ItemClickEventHandler ItemClick;

        public bool AllowCustomization { get; set; } = true;

        public bool AllowQuickCustomization { get; set; } = true;

        public bool AllowShowToolbarsPopup { get; set; } = true;

        public List<Bar> Bars { get; } = new List<Bar>();

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public Control Form { get; set; }

        public object Images { get; set; }

        public BarItemCollection Items { get; }

        public Bar MainMenu { get; set; }

        public BarAndDockingController Controller { get; set; }

        public int MaxItemId { get; set; }

        public bool UseF10KeyForMenu { get; set; } = true;

        public bool UseAltKeyForMenu { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ForceInitialize();
        }

        /// <summary>
        /// Shows the bars that are not shown yet.
        /// </summary>
        public void ForceInitialize()
        {
            foreach (Bar bar in Bars)
                bar.Show(this);
        }

        internal void OnItemClick(BarItem item, ItemClickEventArgs e)
        {
            ItemClick?.Invoke(item, e);
        }
    }
}
