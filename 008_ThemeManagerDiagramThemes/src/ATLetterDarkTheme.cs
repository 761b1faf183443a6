/*
 * Declares an empty subclass that inherits everything from AActionDarkTheme.
 */
namespace ThemeManager.DiagramThemes
{
    internal class ATLetterDarkTheme : AActionDarkTheme
    {
    }
}
