/*
 * Classic light action-group theme; it changes only the border colour from its light base.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	internal class AGTClassicLightTheme : AActionGroupLightTheme
	{
		public override Color BorderColor { get; } = Color.FromArgb(210, 230, 250);
	}
}
