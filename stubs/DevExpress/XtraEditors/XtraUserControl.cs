// Stand-in for DevExpress.XtraEditors.XtraUserControl, the skinned user control: a plain WinForms
// UserControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }
}
