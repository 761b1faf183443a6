// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection: the columns of a view, each
// told the view it belongs to.
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (GridColumn column in columns)
            {
                column.View = _view;
                Add(column);
            }
            _view.LayoutChanged();
        }
    }
}
