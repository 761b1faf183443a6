// Stand-in for DevExpress.XtraBars.ItemClickEventArgs, the data of a bar item's click.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
    }
}
