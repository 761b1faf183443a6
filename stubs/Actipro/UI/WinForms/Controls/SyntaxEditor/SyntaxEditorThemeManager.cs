// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditorThemeManager, which
// recolours highlighting style registries and images to follow the WinForms theme. The stand-in
// follows no theme: nothing is managed, so leaving a registry unmanaged changes nothing.
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public static class SyntaxEditorThemeManager
    {
        public static bool IsCommonImageSetSynchronizationEnabled { get; set; } = true;

        public static void Unmanage(IHighlightingStyleRegistry registry)
        {
        }
    }
}
