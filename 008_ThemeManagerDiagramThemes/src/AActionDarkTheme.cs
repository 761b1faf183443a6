/*
 * Supplies the dark-palette values that action themes share: four port styles, six status bitmaps,
 * the node background and font colors, and the pens for normal, multi-selected, settings-open,
 * record-mode and invalid borders. Every member is a get-only property whose initializer runs once
 * per theme instance. As a result, each concrete theme object holds its own Pen, PortTheme and
 * Bitmap objects for its whole lifetime. Subclasses such as the classic dark action theme override
 * a few of these values and inherit the rest.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ThemeManager.Properties;

// ReSharper disable InconsistentNaming

namespace ThemeManager.DiagramThemes
{
    public abstract class AActionDarkTheme : AActionTheme
    {
        #region Static fields and constants

        /// <summary>
        /// Has no initializer, so it returns false for this theme and for any subclass that does
        /// not override it.
        /// </summary>
        public override bool UseActionColorType { get; }

        /// <summary>
        /// All four port styles share the 60,60,70 fill and the 1.6 border width, and each uses one
        /// color for both border and selection, so that color alone tells the port kinds apart.
        /// </summary>
        public override PortTheme InpuPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.FromArgb(60, 60, 70),
                PortSelectedColor = Color.FromArgb(155, 155, 155),
                PortBorderColor = Color.FromArgb(155, 155, 155),
                PortBorderWidth = 1.6f,
            };

        public override PortTheme FailOutPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.FromArgb(60, 60, 70),
                PortSelectedColor = Color.FromArgb(220, 65, 65),
                PortBorderColor = Color.FromArgb(220, 65, 65),
                PortBorderWidth = 1.6f,
            };

        public override PortTheme SuccessOutPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.FromArgb(60, 60, 70),
                PortSelectedColor = Color.FromArgb(15, 160, 115),
                PortBorderColor = Color.FromArgb(15, 160, 115),
                PortBorderWidth = 1.6f,
            };

        public override PortTheme CaseOutPortTheme { get; } =
            new PortTheme
            {
                PortBackgroundColor = Color.FromArgb(60, 60, 70),
                PortSelectedColor = Color.Sienna,
                PortBorderColor = Color.Sienna,
                PortBorderWidth = 1.6f,
            };

        public override Bitmap BreakPointImage { get; } = Resources.BreakPointDarkTheme;
        public override Bitmap CanBeSkipedImage { get; } = Resources.CanBeSkipedDarkTheme;
        public override Bitmap NewActionImage { get; } = Resources.NewActionDarkTheme;
        public override Bitmap PerfomingImage { get; } = Resources.PerfomingDarkTheme;
        public override Bitmap RuntimeErrorImage { get; } = Resources.RuntimeErrorDarkTheme;
        public override Bitmap SuccessfulExecutionImage { get; } = Resources.SuccessfulExecutionDarkTheme;

        public override Color DefaultBackgroundColor { get; } = Color.FromArgb(50, 50, 60);

        public override Color FontColor { get; } = Color.FromArgb(220, 220, 220);

        /// <summary>
        /// At 42,42,52 the plain border is 8 lower on each channel than the 50,50,60 background,
        /// giving a slightly darker outline.
        /// </summary>
        public override Pen BorderPen { get; } = new Pen(Color.FromArgb(42, 42, 52), 1);

        public override bool UseGroupColorForBorder { get; } = true;

        public override Pen SelectedBorderPenSeveralElements { get; } =
            new Pen(Color.FromArgb(31, 31, 162), 2)
            {
                DashStyle = DashStyle.Dash,
            };

        public override Pen SelectedBorderPenOpenedSettings { get; } = new Pen(Color.FromArgb(44, 176, 255), 2);

        /// <summary>
        /// Record mode and the dotted invalid border below share the 255,91,110 color and differ
        /// only in dash style.
        /// </summary>
        public override Pen SelectedBorderPenRecordMode { get; } = new Pen(Color.FromArgb(255, 91, 110), 2);

        /// <summary>
        /// Uses the same gray, 120,120,120, as the settings node line color of the dark diagram
        /// theme.
        /// </summary>
        public override Pen SettingsDiagramOpenedPen { get; } = new Pen(Color.FromArgb(120, 120, 120), 2);

        public override Pen InvalidBorderPen { get; } =
            new Pen(Color.FromArgb(255, 91, 110), 2)
            {
                DashStyle = DashStyle.Dot,
            };

        #endregion
    }
}
