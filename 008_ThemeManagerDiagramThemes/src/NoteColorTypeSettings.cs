/*
 * Mutable note colors whose defaults apply wherever a theme's initializer leaves one unset.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	public class NoteColorTypeSettings
	{
		public Color BackgroundColor { get; set; } = Color.FromArgb(255, 159, 26);
		public Color TextColor { get; set; } = Color.FromArgb(50, 50, 50);
	}
}
