
/*
 * Empty subclass inheriting all action styling from AActionLightTheme unchanged.
 */
namespace ThemeManager.DiagramThemes
{
	internal class ATLetterLightTheme : AActionLightTheme
	{
		public ATLetterLightTheme()
		{
		}
	}
}
