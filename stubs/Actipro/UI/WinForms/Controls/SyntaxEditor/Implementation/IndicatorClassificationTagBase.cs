// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.IndicatorClassificationTagBase:
// an indicator that classifies the text it covers and may draw a glyph in the indicator margin.
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation
{
    public abstract class IndicatorClassificationTagBase : IIndicatorTag, IClassificationTag
    {
        public abstract IClassificationType ClassificationType { get; }

        public virtual void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rectangle bounds)
        {
        }
    }
}
