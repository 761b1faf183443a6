// Stand-in for ActiproSoftware.UI.WinForms.Controls.CommandLink: the command a UI element runs.
namespace ActiproSoftware.UI.WinForms.Controls
{
    public class CommandLink
    {
        public object Command { get; }
    }
}
