/*
 * Light diagram base that only sets the settings node line color, at dark 64,64,64.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
    public abstract class ADiagramLightTheme : ADiagramTheme
    {
        #region Static fields and constants

        public override Color SettingsNodeLineColor { get; } = Color.FromArgb(64, 64, 64);

        #endregion
    }
}
