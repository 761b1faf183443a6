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

        /// <summary>
        /// The colours of the text it covers when the registry has no style for its type.
        /// </summary>
        internal virtual Color DefaultForeground => Color.Empty;

        internal virtual Color DefaultBackground => Color.Empty;

        public virtual void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rectangle bounds)
        {
        }
    }
}
