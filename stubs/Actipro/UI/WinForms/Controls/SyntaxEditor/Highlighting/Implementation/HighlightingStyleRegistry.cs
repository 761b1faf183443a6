// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation.HighlightingStyleRegistry:
// the styles by classification type key, and the light and dark colour palettes of which one is
// current.
using System.Collections.Generic;
using System.Drawing;
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation
{
    public class HighlightingStyleRegistry : IHighlightingStyleRegistry
    {
        private readonly List<IClassificationType> _types = new List<IClassificationType>();
        private readonly Dictionary<string, IHighlightingStyle> _styles = new Dictionary<string, IHighlightingStyle>();

        public HighlightingStyleRegistry()
        {
            CurrentColorPalette = LightColorPalette;
        }

        public IEnumerable<IClassificationType> ClassificationTypes => _types;

        public IHighlightingStyle this[IClassificationType classificationType] => classificationType != null && _styles.TryGetValue(classificationType.Key, out IHighlightingStyle style) ? style : null;

        public HighlightingStyleColorPalette LightColorPalette { get; } = new HighlightingStyleColorPalette(Color.Black, Color.White);

        public HighlightingStyleColorPalette DarkColorPalette { get; } = new HighlightingStyleColorPalette(Color.Gainsboro, Color.FromArgb(30, 30, 30));

        /// <summary>
        /// The palette whose plain text colours the display items are registered with.
        /// </summary>
        public HighlightingStyleColorPalette CurrentColorPalette { get; set; }

        public void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwriteExisting)
        {
            if (_styles.ContainsKey(classificationType.Key))
            {
                if (!overwriteExisting)
                    return;
            }
            else
            {
                _types.Add(classificationType);
            }
            _styles[classificationType.Key] = style;
        }
    }
}
