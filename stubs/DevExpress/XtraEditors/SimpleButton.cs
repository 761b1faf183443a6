// Stand-in for DevExpress.XtraEditors.SimpleButton: a plain WinForms Button.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }
}
