// Stand-in for DevExpress.Utils.SuperToolTip, a tip of several formatted items; this stand-in's
// controller shows plain text only.
namespace DevExpress.Utils
{
    public class SuperToolTip
    {
    }
}
