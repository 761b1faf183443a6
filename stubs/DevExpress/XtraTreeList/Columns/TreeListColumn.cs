// Stand-in for DevExpress.XtraTreeList.Columns.TreeListColumn: a column of a TreeList, by the
// field it shows; kept as settings.
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public UnboundColumnType UnboundType { get; set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;
    }
}
