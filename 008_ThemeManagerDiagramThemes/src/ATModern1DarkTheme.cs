/*
 * Subclass of AActionDarkTheme with no members; Modern1DarkTheme uses it as ActionTheme.
 */
namespace ThemeManager.DiagramThemes
{
    internal class ATModern1DarkTheme : AActionDarkTheme
    {
        public ATModern1DarkTheme()
        {
        }
    }
}
