// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ITextViewScroller: scrolls a view.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface ITextViewScroller
    {
        void ScrollToCaret();
    }
}
