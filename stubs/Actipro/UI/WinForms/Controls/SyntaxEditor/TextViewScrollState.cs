// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.TextViewScrollState: a line to
// scroll a view to, and where in the view it goes (the top by default). The pixel offsets are kept.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class TextViewScrollState
    {
        public TextViewScrollState(TextPosition verticalAnchorPosition) : this(verticalAnchorPosition, TextViewVerticalAnchorPlacement.Top, 0, 0)
        {
        }

        public TextViewScrollState(TextPosition verticalAnchorPosition, TextViewVerticalAnchorPlacement verticalAnchorPlacement, double verticalAnchorOffset, double horizontalAmount)
        {
            VerticalAnchorPosition = verticalAnchorPosition;
            VerticalAnchorPlacement = verticalAnchorPlacement;
            VerticalAnchorOffset = verticalAnchorOffset;
            HorizontalAmount = horizontalAmount;
        }

        public TextPosition VerticalAnchorPosition { get; }

        public TextViewVerticalAnchorPlacement VerticalAnchorPlacement { get; }

        public double VerticalAnchorOffset { get; }

        public double HorizontalAmount { get; }
    }
}
