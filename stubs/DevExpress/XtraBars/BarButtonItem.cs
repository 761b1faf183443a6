// Stand-in for DevExpress.XtraBars.BarButtonItem: a bar or menu command that is clicked.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption, int imageIndex)
        {
            manager.Items.Add(this);
            Caption = caption;
            ImageIndex = imageIndex;
        }
    }
}
