// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.IHighlightingStyle:
// the colours of a kind of text; Color.Empty leaves the editor's own colour.
using System.Drawing;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting
{
    public interface IHighlightingStyle
    {
        Color Foreground { get; set; }

        Color Background { get; set; }
    }
}
