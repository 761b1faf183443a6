// Stand-in for DevExpress.Utils.ToolTipLocation: where a tip is placed against its anchor.
namespace DevExpress.Utils
{
    public enum ToolTipLocation
    {
        Default,
        TopRight
    }
}
