// Stand-in for the colour palette of a highlighting style registry: the plain text colours.
using System.Drawing;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation
{
    public class HighlightingStyleColorPalette
    {
        internal HighlightingStyleColorPalette(Color foreground, Color background)
        {
            Foreground = foreground;
            Background = background;
        }

        internal Color Foreground { get; }

        internal Color Background { get; }
    }
}
