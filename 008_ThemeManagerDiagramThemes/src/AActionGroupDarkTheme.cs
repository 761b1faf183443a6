/*
 * Dark-palette defaults for action group frames: a white border, light-gray text, and dashed
 * 2-pixel pens for a selected group and for a group pending a cut. BorderWidth has no initializer,
 * so it returns 0, while the light variant returns 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

// ReSharper disable InconsistentNaming

namespace ThemeManager.DiagramThemes
{
    public abstract class AActionGroupDarkTheme : AActionGroupTheme
    {
        #region Static fields and constants

        public override float BorderWidth { get; }

        public override Color BorderColor { get; } = Color.White;

        public override Color FontColor { get; } = Color.FromArgb(220, 220, 220);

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
