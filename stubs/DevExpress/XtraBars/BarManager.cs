// Stand-in for DevExpress.XtraBars.BarManager, the component that owns the bars and menus of a
// form or user control: it holds its dock controls, owner and images; no bars are drawn here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public Control Form { get; set; }

        public object Images { get; set; }

        public int MaxItemId { get; set; }

        public bool UseF10KeyForMenu { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
