// Stand-in for DevExpress.Data.UnboundColumnType: the type of a column's values when they are
// not read from a field of the data source.
namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
