// Stand-in for DevExpress.XtraBars.BarSubItem, a menu item that opens a submenu; the callers here
// give it none.
namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        public BarSubItem(BarManager manager, string caption, int imageIndex)
        {
            manager.Items.Add(this);
            Caption = caption;
            ImageIndex = imageIndex;
        }
    }
}
