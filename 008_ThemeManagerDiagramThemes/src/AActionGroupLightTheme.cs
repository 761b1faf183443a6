/*
 * Light-palette defaults for action group frames; they match the dark variant except for a 1-pixel
 * border width and dark 60,60,60 text. The selected and cut-pending pens are dashed and 2 pixels
 * wide, blue 0,84,222 and red respectively.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

// ReSharper disable InconsistentNaming

namespace ThemeManager.DiagramThemes
{
    public abstract class AActionGroupLightTheme : AActionGroupTheme
    {
        #region Static fields and constants

        public override float BorderWidth { get; } = 1f;

        public override Color BorderColor { get; } = Color.White;

        public override Color FontColor { get; } = Color.FromArgb(60, 60, 60);

        public override Pen SelectedPen { get; } =
            new Pen(Color.FromArgb(0, 84, 222), 2)
            {
                DashStyle = DashStyle.Dash,
            };

        public override Pen SelectionCutPendingPen { get; } =
            new Pen(Color.Red, 2)
            {
                DashStyle = DashStyle.Dash,
            };

        #endregion
    }
}
