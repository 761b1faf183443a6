/*
 * Declares an empty subclass that inherits everything from AActionGroupDarkTheme.
 */
namespace ThemeManager.DiagramThemes
{
    internal class AGTLetterDarkTheme : AActionGroupDarkTheme
    {
    }
}
