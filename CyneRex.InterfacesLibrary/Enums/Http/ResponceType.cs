namespace CyneRex.InterfacesLibrary.Enums.Http
{
    /// <summary>
    /// Что вернуть из ответа на HTTP-запрос.
    /// </summary>
    public enum ResponceType
    {
        HeadersAndBody
    }
}
