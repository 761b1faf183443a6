/*
 * Classic light diagram theme, exposed as a lazily created singleton. For each of seven colour
 * types (default, green, blue, purple, orange, red, gray) it supplies one settings set for colored
 * mode and one for not-colored mode. It also supplies the sub-themes for actions, action groups
 * and each-actions. Colored sets tint both the action and group backgrounds and give a screenshot
 * outer border. Not-colored sets keep a tinted action background, share one pale group background,
 * and assign no screenshot border. Classic2LightTheme derives from this and overrides only the
 * colored sets and the sub-themes.
 */
using System;
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	public class ClassicLightTheme : ADiagramLightTheme
	{
		/// <summary>
		/// Lazy creates the single instance on the first read of Instance, and its default mode
		/// runs the factory on only one thread. A subclass gets its own separate instance.
		/// </summary>
		private static readonly Lazy<ClassicLightTheme> _instance = new Lazy<ClassicLightTheme>(() => new ClassicLightTheme());
		public static ClassicLightTheme Instance => _instance.Value;

		/// <summary>
		/// In every colored set the screenshot outer border equals the action background. Here the
		/// group background (245,252,255) is lighter than the action background, whereas in green
		/// through gray the group background is the darker one.
		/// </summary>
		protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(220, 226, 236),
			GroupBackgroundColor = Color.FromArgb(245, 252, 255),
			ScreenshotOutBorderColor = Color.FromArgb(220, 226, 236)
		};

		protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(200, 240, 210), 
			GroupBackgroundColor = Color.FromArgb(173, 225, 187), 
			ScreenshotOutBorderColor = Color.FromArgb(200, 240, 210)
		};

		protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(210, 235, 250),
			GroupBackgroundColor = Color.FromArgb(175, 220, 243),
			ScreenshotOutBorderColor = Color.FromArgb(210, 235, 250)
		};

		protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(217, 214, 242),
			GroupBackgroundColor = Color.FromArgb(192, 188, 233),
			ScreenshotOutBorderColor = Color.FromArgb(217, 214, 242)
		};

		protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(240, 232, 190),
			GroupBackgroundColor = Color.FromArgb(233, 215, 158),
			ScreenshotOutBorderColor = Color.FromArgb(240, 232, 190)
		};

		protected override ColorTypeSettings ColoredRedTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(252, 208, 200),
			GroupBackgroundColor = Color.FromArgb(251, 184, 169),
			ScreenshotOutBorderColor = Color.FromArgb(252, 208, 200)
		};

		/// <summary>
		/// Gray reuses the default action background (220,226,236), so colored gray and default
		/// differ only in group background.
		/// </summary>
		protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(220, 226, 236),
			GroupBackgroundColor = Color.FromArgb(190, 197, 210),
			ScreenshotOutBorderColor = Color.FromArgb(220, 226, 236)
		};

		/// <summary>
		/// Not-colored sets assign only the action and group backgrounds. Every one of them uses
		/// the same pale group background, which equals the colored default's group colour.
		/// </summary>
		protected override ColorTypeSettings NotColoredDefaultTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(220, 226, 236), GroupBackgroundColor = Color.FromArgb(245, 252, 255)
		};

		protected override ColorTypeSettings NotColoredGreenTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(200, 240, 210), GroupBackgroundColor = Color.FromArgb(245, 252, 255)
		};

		protected override ColorTypeSettings NotColoredBlueTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(210, 235, 250), GroupBackgroundColor = Color.FromArgb(245, 252, 255)
		};

		protected override ColorTypeSettings NotColoredPurpleTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(217, 214, 242), GroupBackgroundColor = Color.FromArgb(245, 252, 255)
		};

		protected override ColorTypeSettings NotColoredOrangeTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(240, 230, 190), GroupBackgroundColor = Color.FromArgb(245, 252, 255)
		};

		protected override ColorTypeSettings NotColoredRedTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(252, 208, 200), GroupBackgroundColor = Color.FromArgb(245, 252, 255)
		};

		protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(220, 226, 236), GroupBackgroundColor = Color.FromArgb(245, 252, 255)
		};

		/// <summary>
		/// These sub-theme objects are created per theme instance at construction;
		/// Classic2LightTheme overrides all three with its own subclasses.
		/// </summary>
		public override AActionTheme ActionTheme { get; } = new ATClassicLightTheme();
		public override AActionGroupTheme ActionGroupTheme { get; } = new AGTClassicLightTheme();
		public override AEachActionsTheme EachActionsTheme { get; } = new EATClassicLightTheme();

		/// <summary>
		/// Protected so that callers go through Instance while Classic2LightTheme can still derive
		/// from this class.
		/// </summary>
		protected ClassicLightTheme()
		{
		}
	}
}
