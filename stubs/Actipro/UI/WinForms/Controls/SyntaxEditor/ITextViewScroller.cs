// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ITextViewScroller: scrolls a view.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface ITextViewScroller
    {
        void ScrollTo(TextViewScrollState scrollState);

        void ScrollToCaret();

        void ScrollToDocumentEnd();

        /// <summary>
        /// Scrolls as little as brings the position into view.
        /// </summary>
        void ScrollIntoView(TextPosition position);
    }
}
