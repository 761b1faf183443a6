// Stand-in for DevExpress.Utils.ToolTipIconType: the icon a tip shows.
namespace DevExpress.Utils
{
    public enum ToolTipIconType
    {
        None,
        Information
    }
}
