// Stand-in for DevExpress.XtraBars.BarAndDockingController, the look settings shared by bar
// managers; kept as settings.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController(IContainer container)
        {
            container.Add(this);
        }

        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();

        public string PaintStyleName { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
