// Stand-in for DevExpress.XtraEditors.XtraForm, the skinned form: a plain WinForms Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
