using System.Drawing;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation;

namespace CyneRex.SyntaxEditor.Helpers
{
    /// <summary>
    /// Reads and sets the colours of highlighting styles by their key. Without a registry the
    /// ambient one is used; a style missing from it is registered on first set.
    /// </summary>
    internal static class HighlightStylesHelper
    {
        /// <summary>
        /// A null colour leaves that colour of the style as it is.
        /// </summary>
        public static IClassificationType SetColorsToStyle(string key, Color? foreground, Color? background = null, IHighlightingStyleRegistry registry = null)
        {
            registry = registry ?? AmbientHighlightingStyleRegistry.Instance;
            IClassificationType type = registry.ClassificationTypes.FirstOrDefault(t => t.Key == key) ?? new ClassificationType(key);
            IHighlightingStyle style = registry[type] ?? new HighlightingStyle();
            if (foreground.HasValue)
                style.Foreground = foreground.Value;
            if (background.HasValue)
                style.Background = background.Value;
            registry.Register(type, style, true);
            return type;
        }

        /// <summary>
        /// Color.Empty when no style has the key.
        /// </summary>
        public static Color GetForegroundColorFromStyle(string key, IHighlightingStyleRegistry registry = null)
        {
            return GetStyle(key, registry)?.Foreground ?? Color.Empty;
        }

        public static Color GetBackgroundColorFromStyle(string key, IHighlightingStyleRegistry registry = null)
        {
            return GetStyle(key, registry)?.Background ?? Color.Empty;
        }

        /// <summary>
        /// The classification type registered in the ambient registry under the key, or null.
        /// </summary>
        public static IClassificationType GetTypeFromStyle(string key)
        {
            return AmbientHighlightingStyleRegistry.Instance.ClassificationTypes.FirstOrDefault(t => t.Key == key);
        }

        public static IClassificationType SetTypeToStyle(string key, Color foreground)
        {
            return SetColorsToStyle(key, foreground);
        }

        private static IHighlightingStyle GetStyle(string key, IHighlightingStyleRegistry registry)
        {
            registry = registry ?? AmbientHighlightingStyleRegistry.Instance;
            return registry[registry.ClassificationTypes.FirstOrDefault(t => t.Key == key)];
        }
    }
}
