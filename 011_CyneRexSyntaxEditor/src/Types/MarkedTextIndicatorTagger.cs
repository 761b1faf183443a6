/*
 * Defines an indicator tag type and a tagger for marking text ranges in a document. Each tag uses
 * the shared "CustomIndicator" classification, draws no margin glyph, and the tagger is ordered
 * after the "Token" tagger.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using System.Drawing;

namespace CyneRex.SyntaxEditor.Types
{
    class MarkedTextIndicator : IndicatorClassificationTagBase
    {
        public override IClassificationType ClassificationType
        {
            // Every instance returns the same static classification, so all marks share one style.
            get { return customIndicatorClassificationType; }
        }

        /// <inheritdoc/>
        public override void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rectangle bounds)
        {
        }

        #region Data Members

        /// <summary>
        /// Created once per application domain and shared by all instances.
        /// </summary>
        private static IClassificationType customIndicatorClassificationType = new ClassificationType("CustomIndicator");

        #endregion
    }
    /// <summary>
    /// Registered under the key "MarkedTextIndicator" and ordered after the "Token" tagger.
    /// </summary>
    class MarkedTextIndicatorTagger : IndicatorClassificationTaggerBase<MarkedTextIndicator>
    {
        public MarkedTextIndicatorTagger(ICodeDocument document)
            : base(
            "MarkedTextIndicator", 
            new Ordering[] { new Ordering("Token", OrderPlacement.After) }, 
            document, true)
        { 
        }
    }


}
