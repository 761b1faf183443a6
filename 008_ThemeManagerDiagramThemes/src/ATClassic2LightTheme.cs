/*
 * Classic2 light action theme; it adds nothing, so it keeps Classic light's font colour and
 * sharpening.
 */
namespace ThemeManager.DiagramThemes
{
	internal class ATClassic2LightTheme : ATClassicLightTheme
	{
	}
}
