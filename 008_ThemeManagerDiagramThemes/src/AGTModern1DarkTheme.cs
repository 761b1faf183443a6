/*
 * Subclass of AActionGroupDarkTheme with no members; Modern1DarkTheme uses it as ActionGroupTheme.
 */
namespace ThemeManager.DiagramThemes
{
    internal class AGTModern1DarkTheme : AActionGroupDarkTheme
    {
        public AGTModern1DarkTheme()
        {
        }
    }
}
