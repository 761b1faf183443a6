/*
 * Defines a dark diagram theme as one shared, lazily created instance that gives its
 * ADiagramDarkTheme base fixed color sets and three sub-theme objects. Fourteen ColorTypeSettings
 * overrides pair each of seven types (Default, Green, Blue, Purple, Orange, Red, Gray) with a
 * Colored and a NotColored variant. Every override is set once, when the instance is built, and
 * has no setter, so the properties cannot be reassigned afterwards.
 */
using System;
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
    public class Modern1DarkTheme : ADiagramDarkTheme
    {
        /// <summary>
        /// The first read runs the Lazy factory and builds the theme; later reads return that same
        /// object.
        /// </summary>
        public static Modern1DarkTheme Instance => _instance.Value;
        
        /// <summary>
        /// A Lazy built from only a factory uses its thread-safe default mode, so concurrent first
        /// reads still run the protected constructor once.
        /// </summary>
        private static readonly Lazy<Modern1DarkTheme> _instance = new Lazy<Modern1DarkTheme>(() => new Modern1DarkTheme()); 
        
        /// <summary>
        /// In every colored set ScreenshotOutBorderColor repeats ActionBackgroundColor, and
        /// GroupBackgroundColor is darker on each channel, e.g. action (90, 95, 100) against group
        /// (75, 80, 85), 15 lower each; three-argument FromArgb gives alpha 255, so all colors are
        /// opaque.
        /// </summary>
        protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } 
            = new ColorTypeSettings() 
            {
                ActionBackgroundColor = Color.FromArgb(90, 95, 100),
                GroupBackgroundColor = Color.FromArgb(75, 80, 85),
                ScreenshotOutBorderColor = Color.FromArgb(90, 95, 100)
            };

        protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(80, 95, 80),
                GroupBackgroundColor = Color.FromArgb(65, 80, 65),
                ScreenshotOutBorderColor = Color.FromArgb(80, 95, 80)
            };

        /// <summary>
        /// Blue is the one colored set whose drop is uneven: (70, 90, 110) to (60, 77, 100) is 10,
        /// 13 and 10.
        /// </summary>
        protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(70, 90, 110), 
                GroupBackgroundColor = Color.FromArgb(60, 77, 100), 
                ScreenshotOutBorderColor = Color.FromArgb(70, 90, 110)
            };

        protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(100, 80, 110), 
                GroupBackgroundColor = Color.FromArgb(88, 68, 98), 
                ScreenshotOutBorderColor = Color.FromArgb(100, 80, 110)
            };

        protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(100, 95, 70), 
                GroupBackgroundColor = Color.FromArgb(88, 83, 58), 
                ScreenshotOutBorderColor = Color.FromArgb(100, 95, 70)
            };

        protected override ColorTypeSettings ColoredRedTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(110, 80, 85), 
                GroupBackgroundColor = Color.FromArgb(95, 65, 70), 
                ScreenshotOutBorderColor = Color.FromArgb(110, 80, 85)
            };

        /// <summary>
        /// Gray repeats the Default values exactly, here and in the not colored sets, so the two
        /// types draw alike.
        /// </summary>
        protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(90, 95, 100), 
                GroupBackgroundColor = Color.FromArgb(75, 80, 85), 
                ScreenshotOutBorderColor = Color.FromArgb(90, 95, 100)
            };

        /// <summary>
        /// Not colored sets share one action and border color, (60, 60, 70); only
        /// GroupBackgroundColor differs per type, for example Green (70, 85, 70) against Blue (60,
        /// 80, 100).
        /// </summary>
        protected override ColorTypeSettings NotColoredDefaultTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(60, 60, 70),
                GroupBackgroundColor = Color.FromArgb(80, 85, 90),
                ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
            };

        protected override ColorTypeSettings NotColoredGreenTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(60, 60, 70),
                GroupBackgroundColor = Color.FromArgb(70, 85, 70),
                ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
            };

        protected override ColorTypeSettings NotColoredBlueTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(60, 60, 70), 
                GroupBackgroundColor = Color.FromArgb(60, 80, 100), 
                ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
            };

        protected override ColorTypeSettings NotColoredPurpleTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(60, 60, 70), 
                GroupBackgroundColor = Color.FromArgb(90, 70, 100), 
                ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
            };

        protected override ColorTypeSettings NotColoredOrangeTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(60, 60, 70), 
                GroupBackgroundColor = Color.FromArgb(90, 85, 60), 
                ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
            };

        protected override ColorTypeSettings NotColoredRedTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(60, 60, 70), 
                GroupBackgroundColor = Color.FromArgb(100, 70, 75), 
                ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
            };

        protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; }
            = new ColorTypeSettings()
            {
                ActionBackgroundColor = Color.FromArgb(60, 60, 70), 
                GroupBackgroundColor = Color.FromArgb(80, 85, 90), 
                ScreenshotOutBorderColor = Color.FromArgb(60, 60, 70)
            };

        /// <summary>
        /// Sub-themes are created once per theme instance during field initialization, before the
        /// constructor body runs; ATModern1DarkTheme and AGTModern1DarkTheme add nothing to their
        /// base classes.
        /// </summary>
        public override AActionTheme ActionTheme { get; } = new ATModern1DarkTheme();
        public override AActionGroupTheme ActionGroupTheme { get; } = new AGTModern1DarkTheme();
        public override AEachActionsTheme EachActionsTheme { get; } = new EATModern1DarkTheme();

        /// <summary>
        /// Protected, so outside code reaches the theme through Instance; subclasses can still call
        /// it, and each subclass object gets its own color sets and sub-themes.
        /// </summary>
        protected Modern1DarkTheme()
        {
        }
    }
}
