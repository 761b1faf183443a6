// Stand-in for DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs: the height a row is given,
// which a handler may change.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowHeightEventArgs : EventArgs
    {
        internal RowHeightEventArgs(int rowHandle, int rowHeight)
        {
            RowHandle = rowHandle;
            RowHeight = rowHeight;
        }

        public int RowHandle { get; }

        public int RowHeight { get; set; }
    }
}
