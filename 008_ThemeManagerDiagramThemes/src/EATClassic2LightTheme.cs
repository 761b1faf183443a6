/*
 * Classic2 light each-actions theme; it inherits all Classic light each-actions settings
 * unchanged.
 */
namespace ThemeManager.DiagramThemes
{
	internal class EATClassic2LightTheme : EATClassicLightTheme
	{
	}
}
