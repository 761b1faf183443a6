/*
 * Classic dark group theme that keeps the dark group pens but uses a pale blue 210,230,250 border
 * and pure white text.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
    // ReSharper disable once InconsistentNaming
    internal class AGTClassicDarkTheme : AActionGroupDarkTheme
    {
        #region Static fields and constants

        public override Color BorderColor { get; } = Color.FromArgb(210, 230, 250);

        public override Color FontColor { get; } = Color.White;

        #endregion
    }
}
