/*
 * Names five theme choices numbered 0 to 4 in declared order, with Modern1 as zero.
 */
namespace ThemeManager.DiagramThemes {
    public enum DiagramThemeType {
        Modern1,
        Modern2,
        Letter,
        Classic,
        Classic2,
    }
}
