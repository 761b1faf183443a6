// Stand-in for DevExpress.Utils.DXCursorConverter: the property grid's converter of a cursor.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXCursorConverter : CursorConverter
    {
    }
}
