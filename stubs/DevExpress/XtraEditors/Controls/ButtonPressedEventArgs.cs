// Stand-in for DevExpress.XtraEditors.Controls.ButtonPressedEventArgs, the data of an editor
// button press.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
    }
}
