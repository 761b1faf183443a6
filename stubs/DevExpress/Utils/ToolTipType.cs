// Stand-in for DevExpress.Utils.ToolTipType: a plain tip or a SuperToolTip.
namespace DevExpress.Utils
{
    public enum ToolTipType
    {
        Default,
        Standard,
        SuperTip
    }
}
