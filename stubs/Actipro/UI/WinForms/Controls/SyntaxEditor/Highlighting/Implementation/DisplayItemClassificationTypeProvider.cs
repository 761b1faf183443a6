// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation.DisplayItemClassificationTypeProvider:
// the classification types of the parts of an editor that are not document text. RegisterAll
// registers those not registered yet in the ambient registry: plain text in the current palette's
// colours, the others with the editor's own.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation
{
    public class DisplayItemClassificationTypeProvider
    {
        public IClassificationType PlainText { get; } = new ClassificationType("PlainText");

        public IClassificationType LineNumbers { get; } = new ClassificationType("LineNumbers");

        public IClassificationType IndicatorMargin { get; } = new ClassificationType("IndicatorMargin");

        public IClassificationType OutliningMarginVerticalRule { get; } = new ClassificationType("OutliningMarginVerticalRule");

        public IClassificationType OutliningMarginSquare { get; } = new ClassificationType("OutliningMarginSquare");

        public IClassificationType CollapsibleRegion { get; } = new ClassificationType("CollapsibleRegion");

        public IEnumerable<IClassificationType> RegisterAll()
        {
            HighlightingStyleRegistry registry = AmbientHighlightingStyleRegistry.Instance;
            IClassificationType[] types = new[] { PlainText, LineNumbers, IndicatorMargin, OutliningMarginVerticalRule, OutliningMarginSquare, CollapsibleRegion }
                .Concat(new[] { "SelectedText", "InactiveSelectedText", "FindMatchHighlight", "DelimiterMatching" }.Select(key => new ClassificationType(key)))
                .ToArray();
            foreach (IClassificationType type in types)
            {
                HighlightingStyle style = type == PlainText ? new HighlightingStyle(registry.CurrentColorPalette.Foreground, registry.CurrentColorPalette.Background) : new HighlightingStyle(Color.Empty, Color.Empty);
                registry.Register(type, style, false);
            }
            return types;
        }
    }
}
