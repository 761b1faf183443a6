/*
 * Defines a singleton light diagram theme that overrides protected properties of
 * ADiagramLightTheme with fixed RGB colors. Each color type (default, green, blue, purple, orange,
 * red, gray) gets an action background, a group background and a screenshot outer border, in a
 * colored and a not-colored variant. The theme also exposes action, action-group and each-actions
 * sub-themes. The action and group sub-themes are empty subclasses of light base themes.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;

namespace ThemeManager.DiagramThemes
{
    public class Modern2LightTheme : ADiagramLightTheme
    {
        #region Instance
        /// <summary>
        /// The instance is created on first access to this property. Lazy&lt;T&gt; built from a
        /// factory alone uses thread-safe ExecutionAndPublication mode, so concurrent first reads
        /// still construct a single object.
        /// </summary>
        public static Modern2LightTheme Instance => _instance.Value;
        private static readonly Lazy<Modern2LightTheme> _instance = new Lazy<Modern2LightTheme>(() => new Modern2LightTheme());

        /// <summary>
        /// Being protected, the constructor keeps outside code on Instance but still allows
        /// subclassing. Each subclass object is a separate instance with its own color-setting
        /// objects.
        /// </summary>
        protected Modern2LightTheme()
        {
        }
        #endregion
        
        #region ColorTypeSettings
        /// <summary>
        /// In every colored set below, the group background is darker than the action background.
        /// Here the action background is (242,245,252) and the group background is (220,224,233).
        /// </summary>
        protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } = 
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(242, 245, 252),
                GroupBackgroundColor = Color.FromArgb(220, 224, 233),
                ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
            };
        
        /// <summary>
        /// The screenshot outer border is (221,222,223) in all seven colored sets. Only the two
        /// background colors carry the hue.
        /// </summary>
        protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; } =
             new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(238, 247, 242),
                GroupBackgroundColor = Color.FromArgb(210, 235, 220),
                ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
            };
        
        protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; } =
            new ColorTypeSettings
            {
            ActionBackgroundColor = Color.FromArgb(234, 244, 255),
            GroupBackgroundColor = Color.FromArgb(200, 225, 254),
            ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
            };
        
        protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(239, 237, 252),
                GroupBackgroundColor = Color.FromArgb(220, 210, 240),
                ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
            };
        
        protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(250, 239, 227),
                GroupBackgroundColor = Color.FromArgb(242, 225, 205),
                ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
            };
        
        protected override ColorTypeSettings ColoredRedTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(255, 242, 237),
                GroupBackgroundColor = Color.FromArgb(252, 220, 215),
                ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
            };
        
        /// <summary>
        /// Gray repeats the colored default values but is a separate object. Editing one set leaves
        /// the other unchanged.
        /// </summary>
        protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(242, 245, 252),
                GroupBackgroundColor = Color.FromArgb(220, 224, 233),
                ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
            };

        /// <summary>
        /// All seven not-colored sets share the near-white action background (252,253,254) and a
        /// lighter border of (230,230,230). Only the group background differs between them.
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
        /// Gray again duplicates the matching default set, here the not-colored one.
        /// </summary>
        protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; } =
            new ColorTypeSettings
            {
                ActionBackgroundColor = Color.FromArgb(252, 253, 254),
                GroupBackgroundColor = Color.FromArgb(237, 239, 244),
                ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
            };

        #endregion
        
        #region AActionTheme, etc

        /// <summary>
        /// Auto-property initializers run once during construction. Through the singleton, every
        /// caller of Instance therefore gets the same sub-theme objects.
        /// </summary>
        public override AActionTheme ActionTheme { get; } = new ATModern2LightTheme();
        public override AActionGroupTheme ActionGroupTheme { get; } = new AGTModern2LightTheme();
        public override AEachActionsTheme EachActionsTheme { get; } = new EATModern2LightTheme();
        #endregion
    }

    #region AGroupTheme
    /// <summary>
    /// Adds no members, so it behaves exactly like AActionGroupLightTheme while giving this theme
    /// its own group type.
    /// </summary>
    internal class AGTModern2LightTheme : AActionGroupLightTheme { }
    #endregion

    #region ActionTheme
    /// <summary>
    /// Likewise adds no members and inherits all behavior from AActionLightTheme.
    /// </summary>
    internal class ATModern2LightTheme : AActionLightTheme { }
    #endregion
}
