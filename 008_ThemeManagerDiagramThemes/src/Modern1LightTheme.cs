/*
 * Modern1LightTheme supplies a light diagram theme as one lazily created shared instance. It
 * overrides fourteen ColorTypeSettings properties from ADiagramLightTheme: a Colored and a
 * NotColored set for each of Default, Green, Blue, Purple, Orange, Red and Gray. Each set gives an
 * action background, a group background and a screenshot outer border color. It also returns its
 * own action, action group and each-actions sub-theme objects. Callers read Instance, and the
 * static Lazy field builds the object on first access, which runs every property initializer
 * below.
 */
using System;
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
    public class Modern1LightTheme : ADiagramLightTheme
    {
        /// <summary>
        /// The first read of Value runs the Lazy factory, and later reads return that same object,
        /// so all callers share one theme and its sub-themes.
        /// </summary>
        public static Modern1LightTheme Instance => _instance.Value;

        /// <summary>
        /// Protected so outside code goes through Instance while subclasses can still call it; each
        /// object built this way runs the property initializers again and gets its own settings and
        /// sub-theme objects.
        /// </summary>
        protected Modern1LightTheme()
        {
        }

        /// <summary>
        /// Every Colored set uses the same screenshot outer border, (221, 222, 223), and differs
        /// only in its two background colors; the three-argument FromArgb sets alpha to 255, so
        /// every color in this class is opaque.
        /// </summary>
        protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } = new ColorTypeSettings
        {
            ActionBackgroundColor = Color.FromArgb(242, 245, 252),
            GroupBackgroundColor = Color.FromArgb(220, 224, 233),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
        };

        protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; } = new ColorTypeSettings
        {
            ActionBackgroundColor = Color.FromArgb(238, 247, 242),
            GroupBackgroundColor = Color.FromArgb(210, 235, 220),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
        };

        protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; } = new ColorTypeSettings
        {
            ActionBackgroundColor = Color.FromArgb(234, 244, 255),
            GroupBackgroundColor = Color.FromArgb(200, 225, 254),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
        };

        protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; } = new ColorTypeSettings
        {
            ActionBackgroundColor = Color.FromArgb(239, 237, 252),
            GroupBackgroundColor = Color.FromArgb(220, 210, 240),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
        };

        protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } = new ColorTypeSettings
        {
            ActionBackgroundColor = Color.FromArgb(250, 239, 227),
            GroupBackgroundColor = Color.FromArgb(242, 225, 205),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
        };

        protected override ColorTypeSettings ColoredRedTypeColorSettings { get; } = new ColorTypeSettings
        {
            ActionBackgroundColor = Color.FromArgb(255, 242, 237),
            GroupBackgroundColor = Color.FromArgb(252, 220, 215),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
        };

        /// <summary>
        /// Gray repeats the Colored Default values exactly, but the two are separate objects, so an
        /// edit to one leaves the other unchanged; change both to keep Gray equal to Default.
        /// </summary>
        protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } = new ColorTypeSettings
        {
            ActionBackgroundColor = Color.FromArgb(242, 245, 252),
            GroupBackgroundColor = Color.FromArgb(220, 224, 233),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
        };

        /// <summary>
        /// Every NotColored set uses the same action background, (252, 253, 254), and the same
        /// screenshot border, (230, 230, 230), so these sets differ from each other only in
        /// GroupBackgroundColor.
        /// </summary>
        protected override ColorTypeSettings NotColoredDefaultTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(237, 239, 244),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        protected override ColorTypeSettings NotColoredGreenTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(222, 242, 234),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        protected override ColorTypeSettings NotColoredBlueTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(219, 236, 249),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        protected override ColorTypeSettings NotColoredPurpleTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(226, 226, 247),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        protected override ColorTypeSettings NotColoredOrangeTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(250, 238, 225),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        protected override ColorTypeSettings NotColoredRedTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(250, 232, 228),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        /// <summary>
        /// As in the Colored pair, NotColored Gray is identical to NotColored Default.
        /// </summary>
        protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(237, 239, 244),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        /// <summary>
        /// Get-only auto-properties are initialized once per theme object, so repeated reads of
        /// ActionTheme, ActionGroupTheme and EachActionsTheme return the same sub-theme instances
        /// rather than new ones.
        /// </summary>
        public override AActionTheme ActionTheme { get; } = new ATModern1LightTheme();

        public override AActionGroupTheme ActionGroupTheme { get; } = new AGTModern1LightTheme();

        public override AEachActionsTheme EachActionsTheme { get; } = new EATModern1LightTheme();

        /// <summary>
        /// Lazy&lt;T&gt; created with only a factory uses thread-safe execution-and-publication
        /// mode, so concurrent first reads of Instance still construct a single Modern1LightTheme.
        /// </summary>
        private static readonly Lazy<Modern1LightTheme> _instance =
            new Lazy<Modern1LightTheme>(() => new Modern1LightTheme());
    }
}
