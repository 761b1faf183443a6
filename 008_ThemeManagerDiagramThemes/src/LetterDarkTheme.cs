/*
 * Defines a dark diagram theme that exists as one shared instance. It supplies fourteen
 * color-setting overrides: a "Colored" and a "NotColored" variant for each of default, green,
 * blue, purple, orange, red and gray. Each variant sets an action background, a group background
 * and a screenshot outer border. It also supplies three sub-theme objects. All colors are opaque
 * RGB built with Color.FromArgb. Zero-padded literals such as 080 are plain decimal in C#, so 080
 * is 80.
 */
using System;
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
    public class LetterDarkTheme : ADiagramDarkTheme
    {
        /// <summary>
        /// Lazy&lt;T&gt; runs the factory only on the first read of Instance and then returns that
        /// same object on every later read.
        /// </summary>
        private static readonly Lazy<LetterDarkTheme> _instance =
            new Lazy<LetterDarkTheme>(() => new LetterDarkTheme());

        public static LetterDarkTheme Instance => _instance.Value;

        /// <summary>
        /// Being protected, the constructor blocks outside code from using new, so callers reach
        /// the theme through Instance, while subclasses can still derive from it.
        /// </summary>
        protected LetterDarkTheme()
        { }

        /// <summary>
        /// In every Colored set, the screenshot outer border equals the action background. The
        /// group background is darker: here each channel is 15 lower, for example 90 to 75.
        /// </summary>
        protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(90, 95, 100),
                GroupBackgroundColor       = Color.FromArgb(075, 080, 085),
                ScreenshotOutBorderColor   = Color.FromArgb(090, 095, 100)
            };
        protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(80, 95, 080),
                GroupBackgroundColor       = Color.FromArgb(65, 080, 065),
                ScreenshotOutBorderColor   = Color.FromArgb(80, 95, 080)
            };
        /// <summary>
        /// The group background is darker than the action background, but not by the same amount on
        /// each channel: 70,90,110 becomes 60,77,100, a drop of 10, 13 and 10.
        /// </summary>
        protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(70, 090, 110),
                GroupBackgroundColor       = Color.FromArgb(60, 077, 100),
                ScreenshotOutBorderColor   = Color.FromArgb(70, 090, 110)
            };
        /// <summary>
        /// Purple and orange lower every channel by 12 between action and group, for example
        /// 100,80,110 becomes 88,68,98.
        /// </summary>
        protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(100, 080, 110),
                GroupBackgroundColor       = Color.FromArgb(88, 068, 098),
                ScreenshotOutBorderColor   = Color.FromArgb(100, 080, 110)
            };
        protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(100, 095, 070),
                GroupBackgroundColor       = Color.FromArgb(88, 083, 058),
                ScreenshotOutBorderColor   = Color.FromArgb(100, 095, 070)
            };
        /// <summary>
        /// Red lowers every channel by 15, so 110,80,85 becomes 95,65,70.
        /// </summary>
        protected override ColorTypeSettings ColoredRedTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(110, 080, 085),
                GroupBackgroundColor       = Color.FromArgb(95, 065, 070),
                ScreenshotOutBorderColor   = Color.FromArgb(110, 080, 085)
            };
        /// <summary>
        /// These values are identical to the Colored default set, so gray and default look the same
        /// when coloring is on.
        /// </summary>
        protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(90, 095, 100),
                GroupBackgroundColor       = Color.FromArgb(075, 080, 085),
                ScreenshotOutBorderColor   = Color.FromArgb(090, 095, 100)
            };
        /// <summary>
        /// In every NotColored set, the action background and the screenshot border share the same
        /// 60,60,70. Only the group background carries the hue, and it is lighter than the action
        /// color.
        /// </summary>
        protected override ColorTypeSettings NotColoredDefaultTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(060, 060, 070),
                GroupBackgroundColor       = Color.FromArgb(80, 085, 090),
                ScreenshotOutBorderColor   = Color.FromArgb(060, 060, 070)
            };
        protected override ColorTypeSettings NotColoredGreenTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(060, 060, 070),
                GroupBackgroundColor       = Color.FromArgb(70, 085, 070),
                ScreenshotOutBorderColor   = Color.FromArgb(060, 060, 070)
            };
        protected override ColorTypeSettings NotColoredBlueTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(060, 060, 070),
                GroupBackgroundColor       = Color.FromArgb(060, 080, 100),
                ScreenshotOutBorderColor   = Color.FromArgb(060, 060, 070)
            };
        protected override ColorTypeSettings NotColoredPurpleTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(060, 060, 070),
                GroupBackgroundColor       = Color.FromArgb(90, 070, 100),
                ScreenshotOutBorderColor   = Color.FromArgb(060, 060, 070)
            };
        protected override ColorTypeSettings NotColoredOrangeTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(060, 060, 070),
                GroupBackgroundColor       = Color.FromArgb(90, 085, 060),
                ScreenshotOutBorderColor   = Color.FromArgb(060, 060, 070)
            };
        protected override ColorTypeSettings NotColoredRedTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(060, 060, 070),
                GroupBackgroundColor       = Color.FromArgb(100, 070, 075),
                ScreenshotOutBorderColor   = Color.FromArgb(060, 060, 070)
            };
        /// <summary>
        /// These values repeat the NotColored default set, so gray and default also match when
        /// coloring is off.
        /// </summary>
        protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; } =
            new ColorTypeSettings()
            {
                ActionBackgroundColor      = Color.FromArgb(060, 060, 070),
                GroupBackgroundColor       = Color.FromArgb(80, 085, 090),
                ScreenshotOutBorderColor   = Color.FromArgb(060, 060, 070)
            };

        /// <summary>
        /// Each sub-theme is created once per LetterDarkTheme instance by the property initializer.
        /// Because only the Instance object is normally built, one of each exists.
        /// </summary>
        public override AActionTheme ActionTheme { get; } = new ATLetterDarkTheme();

        public override AActionGroupTheme ActionGroupTheme { get; } = new AGTLetterDarkTheme();

        public override AEachActionsTheme EachActionsTheme { get; } = new EATLetterDarkTheme();
    }
}
