/*
 * Defines the classic dark diagram theme as a lazily created singleton that bundles its own
 * action, group and each-actions sub-themes with fourteen color-type entries. Seven entries cover
 * the colored case and seven the not-colored case, one per color type: default, green, blue,
 * purple, orange, red and gray. Each entry pairs an action background with a group background, and
 * the colored entries also set a screenshot-out border color. Callers reach everything through
 * Instance. The protected constructor stops outside code from creating more copies while still
 * allowing subclasses.
 */
using System;
using System.Drawing;

// ReSharper disable InconsistentNaming

namespace ThemeManager.DiagramThemes
{
    public class ClassicDarkTheme : ADiagramDarkTheme
    {
        #region Static fields and constants

        /// <summary>
        /// The first read creates the theme through the Lazy, and every later read returns that
        /// same object.
        /// </summary>
        public static ClassicDarkTheme Instance => _instance.Value;
        /// <summary>
        /// In its default mode, Lazy runs the factory at most once even if several threads read
        /// Instance at the same time. This matters because construction allocates the sub-themes
        /// along with their pens and bitmaps.
        /// </summary>
        private static readonly Lazy<ClassicDarkTheme> _instance = new Lazy<ClassicDarkTheme>(() => new ClassicDarkTheme()); 
        
        /// <summary>
        /// In every colored entry the screenshot-out border repeats the action background, and the
        /// group background is a darker shade. For default, 90,95,100 becomes 78,83,88, with each
        /// channel 12 lower.
        /// </summary>
        protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(90, 95, 100),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
                ScreenshotOutBorderColor = Color.FromArgb(90, 95, 100),
            };
        /// <summary>
        /// Green drops each channel by 17 for the group, so 85,100,85 becomes 68,83,68.
        /// </summary>
        protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(85, 100, 85),
                GroupBackgroundColor = Color.FromArgb(68, 83, 68),
                ScreenshotOutBorderColor = Color.FromArgb(85, 100, 85),
            };
        protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(75, 95, 115),
                GroupBackgroundColor = Color.FromArgb(60, 80, 100),
                ScreenshotOutBorderColor = Color.FromArgb(75, 95, 115),
            };
        protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(105, 85, 115),
                GroupBackgroundColor = Color.FromArgb(88, 68, 98),
                ScreenshotOutBorderColor = Color.FromArgb(105, 85, 115),
            };
        /// <summary>
        /// Orange darkens unevenly, from 105,100,75 to 79,76,66, so the group background is less
        /// saturated as well as darker.
        /// </summary>
        protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(105, 100, 75),
                GroupBackgroundColor = Color.FromArgb(79, 76, 66),
                ScreenshotOutBorderColor = Color.FromArgb(105, 100, 75),
            };
        protected override ColorTypeSettings ColoredRedTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(115, 85, 90),
                GroupBackgroundColor = Color.FromArgb(98, 68, 73),
                ScreenshotOutBorderColor = Color.FromArgb(115, 85, 90),
            };
        protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(90, 100, 105),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
                ScreenshotOutBorderColor = Color.FromArgb(90, 100, 105),
            };

        /// <summary>
        /// The not-colored entries leave ScreenshotOutBorderColor unset, so it keeps whatever
        /// default ColorTypeSettings gives it. All seven share the same 78,83,88 group background,
        /// and only the action background varies by type.
        /// </summary>
        protected override ColorTypeSettings NotColoredDefaultTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(90, 95, 100),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
            };
        protected override ColorTypeSettings NotColoredGreenTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(80, 95, 80),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
            };
        protected override ColorTypeSettings NotColoredBlueTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(80, 100, 120),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
            };
        protected override ColorTypeSettings NotColoredPurpleTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(100, 80, 110),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
            };
        protected override ColorTypeSettings NotColoredOrangeTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(100, 95, 70),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
            };
        protected override ColorTypeSettings NotColoredRedTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(110, 80, 85),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
            };
        /// <summary>
        /// This entry repeats the not-colored default entry exactly, while colored gray,
        /// 90,100,105, differs from colored default.
        /// </summary>
        protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(90, 95, 100),
                GroupBackgroundColor = Color.FromArgb(78, 83, 88),
            };

        /// <summary>
        /// These sub-themes are created during construction, so each theme object, including the
        /// shared Instance, carries its own set.
        /// </summary>
        public override AActionTheme ActionTheme { get; } = new ATClassicDarkTheme();
        public override AActionGroupTheme ActionGroupTheme { get; } = new AGTClassicDarkTheme();
        public override AEachActionsTheme EachActionsTheme { get; } = new EATClassicDarkTheme();

        #endregion

        /// <summary>
        /// Empty, because all state comes from the property initializers, which run before this
        /// body.
        /// </summary>
        protected ClassicDarkTheme()
        {
        }
    }
}
