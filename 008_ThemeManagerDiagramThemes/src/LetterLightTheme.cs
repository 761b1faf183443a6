/*
 * Defines a lazily created, single-instance light diagram theme. It supplies two color tables for
 * seven color types (default, green, blue, purple, orange, red, gray): one for colored actions and
 * one for not colored actions. Each entry sets an action background, a group background and a
 * screenshot outer border. It also supplies its own action, action-group and each-actions
 * sub-theme objects.
 */
using System;
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	/// <summary>
	/// A light theme called "Letter"
	/// </summary>
	public class LetterLightTheme : ADiagramLightTheme
	{
		/// <summary>
		/// The first read runs the Lazy factory. Every later read returns that same object, so
		/// callers share one theme.
		/// </summary>
		public static LetterLightTheme Instance => _instance.Value;

		/// <summary>
		/// Colors of parts for colored actions
		/// </summary>
		protected override ColorTypeSettings ColoredDefaultTypeColorSettings { get; } =
			new ColorTypeSettings
			{
				ActionBackgroundColor = Color.FromArgb(242, 245, 252),
				GroupBackgroundColor = Color.FromArgb(220, 224, 233),
				ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
			};

		/// <summary>
		/// Within each colored set, the group background is a deeper shade of the action
		/// background. All colored sets share the border color (221, 222, 223).
		/// </summary>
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

		protected override ColorTypeSettings ColoredOrangeTypeColorSettings { get; } =
			new ColorTypeSettings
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
		/// These values match ColoredDefaultTypeColorSettings exactly, so a gray colored action
		/// draws the same as a default colored one.
		/// </summary>
		protected override ColorTypeSettings ColoredGrayTypeColorSettings { get; } =
			new ColorTypeSettings
			{
				ActionBackgroundColor = Color.FromArgb(242, 245, 252),
				GroupBackgroundColor = Color.FromArgb(220, 224, 233),
				ScreenshotOutBorderColor = Color.FromArgb(221, 222, 223)
			};

		/// <summary>
		/// Colors of parts for not colored actions
		/// </summary>
		protected override ColorTypeSettings NotColoredDefaultTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(252, 253, 254),
			GroupBackgroundColor = Color.FromArgb(237, 239, 244),
			ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
		};

		/// <summary>
		/// All not colored sets share the action background (252, 253, 254) and border (230, 230,
		/// 230). Only the group background carries the hue, and it is paler than its colored
		/// counterpart (green 222, 242, 234 here versus 210, 235, 220).
		/// </summary>
		protected override ColorTypeSettings NotColoredGreenTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(252, 253, 254),
			GroupBackgroundColor = Color.FromArgb(222, 242, 234),
			ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
		};

		protected override ColorTypeSettings NotColoredBlueTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(252, 253, 254),
			GroupBackgroundColor = Color.FromArgb(219, 236, 249),
			ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
		};

		protected override ColorTypeSettings NotColoredPurpleTypeColorSettings { get; } = new ColorTypeSettings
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

		protected override ColorTypeSettings NotColoredRedTypeColorSettings { get; } = new ColorTypeSettings
		{
			ActionBackgroundColor = Color.FromArgb(252, 253, 254),
			GroupBackgroundColor = Color.FromArgb(250, 232, 228),
			ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
		};

		/// <summary>
		/// These values match NotColoredDefaultTypeColorSettings exactly.
		/// </summary>
		protected override ColorTypeSettings NotColoredGrayTypeColorSettings { get; } =
			new ColorTypeSettings
			{
				ActionBackgroundColor = Color.FromArgb(252, 253, 254),
				GroupBackgroundColor = Color.FromArgb(237, 239, 244),
				ScreenshotOutBorderColor = Color.FromArgb(230, 230, 230)
			};

		/// <summary>
		/// These initializers run once per theme object. Through Instance, that gives one sub-theme
		/// object of each kind.
		/// </summary>
		public override AActionTheme ActionTheme { get; } = new ATLetterLightTheme();

		public override AActionGroupTheme ActionGroupTheme { get; } = new AGTLetterLightTheme();

		public override AEachActionsTheme EachActionsTheme { get; } = new EATLetterLightTheme();

		/// <summary>
		/// The protected constructor keeps outside code from creating instances, which leaves
		/// Instance as the way to get the theme. A subclass can still call this constructor, but
		/// each such object is separate from Instance.
		/// </summary>
		protected LetterLightTheme()
		{
		}

		/// <summary>
		/// Lazy's default thread-safety mode runs the factory at most once, even when several
		/// threads read Instance at the same time.
		/// </summary>
		private static readonly Lazy<LetterLightTheme> _instance =
			new Lazy<LetterLightTheme>(() => new LetterLightTheme());
	}
}
