// Stand-in for DevExpress.XtraBars.BarButtonItem: a bar or menu command that is clicked.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
    }
}
