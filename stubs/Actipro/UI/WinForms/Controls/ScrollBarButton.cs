// Stand-in for ActiproSoftware.UI.WinForms.Controls.ScrollBarButton, an arrow button of a
// renderer-drawn ScrollBar, linked to the command it runs.
namespace ActiproSoftware.UI.WinForms.Controls
{
    public class ScrollBarButton
    {
        public ScrollBar ScrollBar { get; }

        public CommandLink CommandLink { get; }

        public UIElementDrawState GetDrawState() => ScrollBar.Enabled ? UIElementDrawState.Normal : UIElementDrawState.Disabled;
    }
}
