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
        Teal,
        LightBlue,
        Blue,
        Violet,
        Pink,
        Red,
        Orange,
        Yellow
    }
}
