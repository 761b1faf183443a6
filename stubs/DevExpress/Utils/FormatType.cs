// Stand-in for DevExpress.Utils.FormatType: how a value is turned into display text.
namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }
}
