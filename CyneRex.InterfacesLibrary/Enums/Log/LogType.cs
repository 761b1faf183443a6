namespace CyneRex.InterfacesLibrary.Enums.Log
{
    /// <summary>
    /// Уровень записи лога.
    /// </summary>
    public enum LogType
    {
        Info,
        Warning,
        Error
    }
}
