// Stand-in for DevExpress.Utils.WordWrap: whether text wraps at its bounds.
namespace DevExpress.Utils
{
    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }
}
