// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.AmbientHighlightingStyleRegistry:
// the registry an editor uses until it is given its own.
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting
{
    public static class AmbientHighlightingStyleRegistry
    {
        public static HighlightingStyleRegistry Instance { get; } = new HighlightingStyleRegistry();
    }
}
