/*
 * Classic2 light action-group theme; it inherits every Classic light setting, including the border
 * colour.
 */
namespace ThemeManager.DiagramThemes
{
	internal class AGTClassic2LightTheme : AGTClassicLightTheme
	{
	}
}
