namespace CyneRex.InterfacesLibrary.Enums.Http
{
    /// <summary>
    /// Протокол прокси.
    /// </summary>
    public enum ProxyProtocolV4
    {
        HTTP,
        SOCKS4,
        SOCKS5
    }
}
