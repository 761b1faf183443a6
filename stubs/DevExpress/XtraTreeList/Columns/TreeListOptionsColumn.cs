// Stand-in for DevExpress.XtraTreeList.Columns.TreeListOptionsColumn: whether a column's cells
// can be edited.
namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool ReadOnly { get; set; }
    }
}
