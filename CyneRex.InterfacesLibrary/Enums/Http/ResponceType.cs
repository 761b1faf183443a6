namespace CyneRex.InterfacesLibrary.Enums.Http
{
    /// <summary>
    /// Что вернуть как текст ответа.
    /// </summary>
    public enum ResponceType
    {
        RespObserve,
        RespFailObserve
    }
}
