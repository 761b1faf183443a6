/*
 * Dark diagram base that only sets the settings node line color, at 120,120,120.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
    public abstract class ADiagramDarkTheme : ADiagramTheme
    {
        #region Static fields and constants

        public override Color SettingsNodeLineColor { get; } = Color.FromArgb(120, 120, 120);

        #endregion
    }
}
