// Stand-in for DevExpress.Utils.ToolTipAnchor: what a tip is placed against.
namespace DevExpress.Utils
{
    public enum ToolTipAnchor
    {
        Default,
        Object,
        Cursor
    }
}
