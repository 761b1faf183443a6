/*
 * Mutable colors for one ColorType: action background, group background and screenshot outer
 * border.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	public class ColorTypeSettings
	{
		public Color ActionBackgroundColor { get; set; }
		public Color GroupBackgroundColor { get; set; }
		public Color ScreenshotOutBorderColor { get; set; }
	}
}
