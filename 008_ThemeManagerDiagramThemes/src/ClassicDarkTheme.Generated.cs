/*
 * Declares two empty internal classes that take all their behavior from their base classes;
 * Modern2DarkTheme creates one of each.
 */
using DevExpress.XtraEditors;
using CyneRex.InterfacesLibrary;

namespace ThemeManager.DiagramThemes {
    internal class AGTModern2DarkTheme : AActionGroupDarkTheme {}
    internal class ATModern2DarkTheme : AActionDarkTheme {}
}
