/*
 * Classic2 light diagram theme, a lazily created singleton built on the Classic light theme. It
 * replaces the seven colored colour sets with stronger tints. It does not override the not-colored
 * sets, so it keeps the base's. Its action, group and each-actions sub-themes are the Classic2
 * types, which add nothing over their Classic parents. So Classic2 differs from Classic only in
 * the colored sets.
 */
using System;
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	public class Classic2LightTheme : ClassicLightTheme
	{
		/// <summary>
		/// Lazy builds the instance on the first read of Instance, and its default mode lets only
		/// one thread run the factory. This object is separate from ClassicLightTheme.Instance.
		/// </summary>
		private static readonly Lazy<Classic2LightTheme> _instance = new Lazy<Classic2LightTheme>(() => new Classic2LightTheme());
		public static Classic2LightTheme Instance => _instance.Value;

		/// <summary>
		/// As in every colored set here, the screenshot outer border repeats the action background.
		/// Default and gray share the action grey (193,195,199) but differ in group background.
		/// </summary>
		protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(193, 195, 199),
			GroupBackgroundColor = Color.FromArgb(245, 252, 255),
			ScreenshotOutBorderColor = Color.FromArgb(193, 195, 199)
		};

		protected override ColorTypeSettings ColoredGreenTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(173, 225, 148), 
			GroupBackgroundColor = Color.FromArgb(220, 245, 190), 
			ScreenshotOutBorderColor = Color.FromArgb(173, 225, 148)
		};

		protected override ColorTypeSettings ColoredBlueTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(164, 202, 239),
			GroupBackgroundColor = Color.FromArgb(185, 225, 250),
			ScreenshotOutBorderColor = Color.FromArgb(164, 202, 239)
		};

		protected override ColorTypeSettings ColoredPurpleTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(185, 177, 229),
			GroupBackgroundColor = Color.FromArgb(220, 215, 250),
			ScreenshotOutBorderColor = Color.FromArgb(185, 177, 229)
		};

		protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(228, 202, 129),
			GroupBackgroundColor = Color.FromArgb(245, 225, 175),
			ScreenshotOutBorderColor = Color.FromArgb(228, 202, 129)
		};

		protected override ColorTypeSettings ColoredRedTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(245, 172, 151),
			GroupBackgroundColor = Color.FromArgb(252, 200, 190),
			ScreenshotOutBorderColor = Color.FromArgb(245, 172, 151)
		};

		protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(193, 195, 199),
			GroupBackgroundColor = Color.FromArgb(225, 225, 230),
			ScreenshotOutBorderColor = Color.FromArgb(193, 195, 199)
		};

		public override AActionTheme ActionTheme { get; } = new ATClassic2LightTheme();
		public override AActionGroupTheme ActionGroupTheme { get; } = new AGTClassic2LightTheme();
		public override AEachActionsTheme EachActionsTheme { get; } = new EATClassic2LightTheme();

		/// <summary>
		/// Protected, so callers use Instance. Constructing this also runs ClassicLightTheme's
		/// initializers, which build that class's settings objects and sub-themes as well.
		/// </summary>
		protected Classic2LightTheme()
		{
		}
	}
}
