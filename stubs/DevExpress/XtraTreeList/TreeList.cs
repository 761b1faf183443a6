// Stand-in for DevExpress.XtraTreeList.TreeList, the tree grid: a plain WinForms control, named
// by event data only.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control
    {
    }
}
