/*
 * Names seven color choices numbered 0 to 6; Default is zero, so default(ColorType) is Default.
 */
namespace ThemeManager.DiagramThemes {
    public enum ColorType {
        Default,
        Green,
        Blue,
        Purple,
        Orange,
        Red,
        Gray
    }
}
