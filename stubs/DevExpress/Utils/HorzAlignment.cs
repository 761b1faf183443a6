// Stand-in for DevExpress.Utils.HorzAlignment: how text is placed across its bounds.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
