// Stand-in for DevExpress.XtraTreeList.Data.UnboundColumnType: the value type of a column not bound
// to a data field.
namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType
    {
        Bound,
        String
    }
}
