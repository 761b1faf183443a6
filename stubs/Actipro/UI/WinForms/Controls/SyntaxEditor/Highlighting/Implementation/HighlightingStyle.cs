// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation.HighlightingStyle:
// the colours of a kind of text.
using System.Drawing;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation
{
    public class HighlightingStyle : IHighlightingStyle
    {
        public HighlightingStyle()
        {
        }

        public HighlightingStyle(Color foreground, Color background)
        {
            Foreground = foreground;
            Background = background;
        }

        public Color Foreground { get; set; }

        public Color Background { get; set; }
    }
}
