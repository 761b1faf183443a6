// Stand-in for DevExpress.XtraBars.BarItem, the base of a bar or menu command.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
    }
}
