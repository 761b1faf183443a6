/*
 * Supplies the light-palette values that action themes share, with the same members as the dark
 * action theme: port styles, status bitmaps, background, font and border pens. Each get-only
 * property is initialized once per instance, so every theme object owns its own pens and port
 * styles. Named colors such as Red, Green and Gray take the place of the dark theme's custom
 * values. Ports drop to a 1-pixel border on a white fill.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ThemeManager.Properties;

// ReSharper disable InconsistentNaming

namespace ThemeManager.DiagramThemes
{
    public abstract class AActionLightTheme : AActionTheme
    {
        #region Static fields and constants

        /// <summary>
        /// Has no initializer, so it returns false unless a subclass overrides it.
        /// </summary>
        public override bool UseActionColorType { get; }

        /// <summary>
        /// Each port style uses the same color for selection and border, so a selected port matches
        /// its outline.
        /// </summary>
        public override PortTheme InpuPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.White,
                PortSelectedColor = Color.Gray,
                PortBorderColor = Color.Gray,
                PortBorderWidth = 1f,
            };

        public override PortTheme FailOutPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.White,
                PortSelectedColor = Color.Red,
                PortBorderColor = Color.Red,
                PortBorderWidth = 1f,
            };

        public override PortTheme SuccessOutPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.White,
                PortSelectedColor = Color.Green,
                PortBorderColor = Color.Green,
                PortBorderWidth = 1f,
            };

        public override PortTheme CaseOutPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.White,
                PortSelectedColor = Color.Sienna,
                PortBorderColor = Color.Sienna,
                PortBorderWidth = 1f,
            };

        /// <summary>
        /// Each bitmap property reads its resource once, when the theme is constructed, and then
        /// keeps returning that same Bitmap reference.
        /// </summary>
        public override Bitmap BreakPointImage { get; } = Resources.BreakPointLightTheme;
        public override Bitmap CanBeSkipedImage { get; } = Resources.CanBeSkipedLightTheme;
        public override Bitmap NewActionImage { get; } = Resources.NewActionLightTheme;
        public override Bitmap PerfomingImage { get; } = Resources.PerfomingLightTheme;
        public override Bitmap RuntimeErrorImage { get; } = Resources.RuntimeErrorLightTheme;
        public override Bitmap SuccessfulExecutionImage { get; } = Resources.SuccessfulExecutionLightTheme;

        public override Color DefaultBackgroundColor { get; } = Color.FromArgb(252, 253, 254);

        public override Color FontColor { get; } = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// The 229,234,244 border against the 252,253,254 background gives a faint outline with a
        /// slight blue cast.
        /// </summary>
        public override Pen BorderPen { get; } = new Pen(Color.FromArgb(229, 234, 244), 1f);

        public override bool UseGroupColorForBorder { get; } = true;

        public override Pen SelectedBorderPenSeveralElements { get; } =
            new Pen(Color.FromArgb(31, 31, 162), 2)
            {
                DashStyle = DashStyle.Dash,
            };

        public override Pen SelectedBorderPenOpenedSettings { get; } = new Pen(Color.FromArgb(0, 84, 222), 2f);

        /// <summary>
        /// Record mode and the invalid border both use Color.Red; the invalid pen is dotted and
        /// this one is solid.
        /// </summary>
        public override Pen SelectedBorderPenRecordMode { get; } = new Pen(Color.Red, 2f);

        /// <summary>
        /// Matches the 64,64,64 settings node line color of the light diagram theme.
        /// </summary>
        public override Pen SettingsDiagramOpenedPen { get; } = new Pen(Color.FromArgb(64, 64, 64), 2f);

        public override Pen InvalidBorderPen { get; } =
            new Pen(Color.Red, 2)
            {
                DashStyle = DashStyle.Dot,
            };

        #endregion
    }
}
