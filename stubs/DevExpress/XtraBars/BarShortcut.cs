// Stand-in for DevExpress.XtraBars.BarShortcut, the key of a bar item, shown beside it in menus.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }
}
