// Stand-in for DevExpress.XtraBars.BarManagerProperties, the bar settings of a
// BarAndDockingController; kept as settings.
namespace DevExpress.XtraBars
{
    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
    }
}
