/*
 * Provides one shared dark diagram theme that fills its base class's fourteen color slots and
 * attaches three sub-theme objects for actions, action groups and each-actions. There are seven
 * color types, and each has a colored slot and a not-colored slot. Each slot is built once, when
 * the instance is constructed, and its getter returns that same object afterwards. Code outside
 * derived classes reaches the theme through Instance, which builds it on first access.
 */
using System;
using System.Drawing;

namespace ThemeManager.DiagramThemes {
    public class Modern2DarkTheme : ADiagramDarkTheme {
        /// <summary>
        /// Lazy's default mode is thread-safe, so concurrent first reads still build only one
        /// instance, and every later read returns that same object.
        /// </summary>
        public static Modern2DarkTheme Instance => _instance.Value;
        /// <summary>
        /// In each colored slot the action background carries the type's tint, the group background
        /// is a darker shade of it, and the screenshot outer border repeats the action color. For
        /// example, action (90,95,100) gives group (75,80,85), 15 lower per channel.
        /// </summary>
        protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(90, 95, 100),
            GroupBackgroundColor = Color.FromArgb(75, 80, 85),
            ScreenshotOutBorderColor = Color.FromArgb(90, 95, 100)
        };

        /// <summary>
        /// Same drop of 15 per channel: action (80,95,80) gives group (65,80,65).
        /// </summary>
        protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(80, 95, 80),
            GroupBackgroundColor = Color.FromArgb(65, 80, 65),
            ScreenshotOutBorderColor = Color.FromArgb(80, 95, 80)
        };

        /// <summary>
        /// The drop here is uneven: (70,90,110) gives (60,77,100), which is 10, 13 and 10 lower.
        /// </summary>
        protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(70, 90, 110),
            GroupBackgroundColor = Color.FromArgb(60, 77, 100),
            ScreenshotOutBorderColor = Color.FromArgb(70, 90, 110)
        };

        /// <summary>
        /// Group is 12 lower per channel than action: (100,80,110) gives (88,68,98).
        /// </summary>
        protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(100, 80, 110),
            GroupBackgroundColor = Color.FromArgb(88, 68, 98),
            ScreenshotOutBorderColor = Color.FromArgb(100, 80, 110)
        };

        protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(100, 95, 70),
            GroupBackgroundColor = Color.FromArgb(88, 83, 58),
            ScreenshotOutBorderColor = Color.FromArgb(100, 95, 70)
        };

        protected override ColorTypeSettings ColoredRedTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(110, 80, 85),
            GroupBackgroundColor = Color.FromArgb(95, 65, 70),
            ScreenshotOutBorderColor = Color.FromArgb(110, 80, 85)
        };

        /// <summary>
        /// Repeats Default's three colors exactly, so colored Gray and colored Default look the
        /// same.
        /// </summary>
        protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(90, 95, 100),
            GroupBackgroundColor = Color.FromArgb(75, 80, 85),
            ScreenshotOutBorderColor = Color.FromArgb(90, 95, 100)
        };

        /// <summary>
        /// Every not-colored slot shares the action background and border (60,60,70), and only the
        /// group background differs by type. Here it is (80,85,90), the same value Gray uses.
        /// </summary>
        protected override ColorTypeSettings NotColoredDefaultTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(60, 60, 70),
            GroupBackgroundColor = Color.FromArgb(80, 85, 90),
            ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
        };

        protected override ColorTypeSettings NotColoredGreenTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(60, 60, 70),
            GroupBackgroundColor = Color.FromArgb(70, 85, 70),
            ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
        };

        protected override ColorTypeSettings NotColoredBlueTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(60, 60, 70),
            GroupBackgroundColor = Color.FromArgb(60, 80, 100),
            ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
        };

        protected override ColorTypeSettings NotColoredPurpleTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(60, 60, 70),
            GroupBackgroundColor = Color.FromArgb(90, 70, 100),
            ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
        };

        protected override ColorTypeSettings NotColoredOrangeTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(60, 60, 70),
            GroupBackgroundColor = Color.FromArgb(90, 85, 60),
            ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
        };

        protected override ColorTypeSettings NotColoredRedTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(60, 60, 70),
            GroupBackgroundColor = Color.FromArgb(100, 70, 75),
            ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
        };

        protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; } = new ColorTypeSettings {
            ActionBackgroundColor = Color.FromArgb(60, 60, 70),
            GroupBackgroundColor = Color.FromArgb(80, 85, 90),
            ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
        };

        /// <summary>
        /// Get-only auto-properties are set once by their initializers during construction, so
        /// repeated reads return the same sub-theme object.
        /// </summary>
        public override AActionTheme ActionTheme { get; } = new ATModern2DarkTheme();
        public override AActionGroupTheme ActionGroupTheme { get; } = new AGTModern2DarkTheme();
        public override AEachActionsTheme EachActionsTheme { get; } = new EATModern2DarkTheme();

        /// <summary>
        /// Protected rather than private, so derived classes can still call it while all other code
        /// must go through Instance.
        /// </summary>
        protected Modern2DarkTheme() { }
        /// <summary>
        /// Only the factory is stored here, so no theme is built until Instance is first read.
        /// </summary>
        private static readonly Lazy<Modern2DarkTheme> _instance =
            new Lazy<Modern2DarkTheme>(() => new Modern2DarkTheme());
    }
}
