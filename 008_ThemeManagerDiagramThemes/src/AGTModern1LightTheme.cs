/*
 * Empty subclass of AActionGroupLightTheme that Modern1LightTheme returns as its ActionGroupTheme.
 */
namespace ThemeManager.DiagramThemes
{
    internal class AGTModern1LightTheme : AActionGroupLightTheme
    {
        public AGTModern1LightTheme()
        {
        }
    }
}
