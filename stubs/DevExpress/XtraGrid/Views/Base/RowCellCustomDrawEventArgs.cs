// Stand-in for DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs: a cell about to be
// drawn; a handler may change its appearance or draw it itself and set Handled.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, string displayText)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            DisplayText = displayText;
        }

        public Graphics Graphics { get; }

        public Rectangle Bounds { get; }

        public AppearanceObject Appearance { get; }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public string DisplayText { get; set; }

        public bool Handled { get; set; }
    }
}
