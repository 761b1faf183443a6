// Stand-in for ActiproSoftware.UI.WinForms.Controls.UIElementDrawState: the states a UI element is
// drawn in.
using System;

namespace ActiproSoftware.UI.WinForms.Controls
{
    [Flags]
    public enum UIElementDrawState
    {
        Normal = 0,
        Hot = 1,
        Pressed = 2,
        Disabled = 4
    }
}
