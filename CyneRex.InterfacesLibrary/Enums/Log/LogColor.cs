namespace CyneRex.InterfacesLibrary.Enums.Log
{
    /// <summary>
    /// Цвет фона строки лога.
    /// </summary>
    public enum LogColor
    {
        Default = 0,
        Gray,
        Green,
        Turquoise,
        LightBlue,
        Blue,
        Violet,
        Pink,
        Red,
        Orange,
        Yellow
    }
}
