/*
 * Empty subclass of AActionLightTheme that Modern1LightTheme returns as its ActionTheme.
 */
namespace ThemeManager.DiagramThemes
{
    internal class ATModern1LightTheme : AActionLightTheme
    {
        public ATModern1LightTheme()
        {
        }
    }
}
