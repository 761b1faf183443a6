// Stand-in for DevExpress.XtraBars.BarDockControl, the strip along one side of a form where bars
// dock: a plain WinForms control tied to its BarManager.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
