using System;
using System.Windows.Forms;

namespace Global.ZenvalorExtensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread, at once when already there.
        /// </summary>
        public static void InvokeSelf(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
