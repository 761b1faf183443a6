// Stand-in for DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs: a right click in the
// view, before its context menu shows.
using System;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(GridHitInfo hitInfo)
        {
            HitInfo = hitInfo;
        }

        public GridHitInfo HitInfo { get; }
    }
}
