// Stand-in for ActiproSoftware.UI.WinForms.Controls.ScrollBarThumb, the thumb of a renderer-drawn
// ScrollBar.
namespace ActiproSoftware.UI.WinForms.Controls
{
    public class ScrollBarThumb
    {
        public ScrollBar ScrollBar { get; }

        public UIElementDrawState GetDrawState() => ScrollBar.Enabled ? UIElementDrawState.Normal : UIElementDrawState.Disabled;
    }
}
