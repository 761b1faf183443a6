using System.ComponentModel;
using DevExpress.XtraBars;

namespace CyneRex.LogControl
{
    /// <summary>
    /// Меню цветов лога.
    /// </summary>
    public class LogPopupMenu : PopupMenu, ISupportInitialize
    {
    }
}
