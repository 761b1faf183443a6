/*
 * Classic dark action theme that replaces the base's 220,220,220 text with white. It turns on
 * sharp-image support with a sigma of 0.5 and a kernel size of 3.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
    // ReSharper disable once InconsistentNaming
    internal class ATClassicDarkTheme : AActionDarkTheme
    {
        #region Static fields and constants

        public override Color FontColor { get; } = Color.White;

        public override bool AllowSharpImage { get; } = true;

        public override double SharpSigma { get; } = 0.5;

        public override int SharpKernelSize { get; } = 3;

        #endregion
    }
}
