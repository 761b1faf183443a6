/*
 * Names ten note colors numbered 0 to 9; Green, being first, is the zero default.
 */
namespace ThemeManager.DiagramThemes {
    public enum NoteColorType { 
        Green,
        Yellow,
        Orange,
        Red,
        Purple,
        Blue,
        Cyan,
        Lime,
        Pink,
        Inky
    }
}
