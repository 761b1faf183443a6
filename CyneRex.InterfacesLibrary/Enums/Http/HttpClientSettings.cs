namespace CyneRex.InterfacesLibrary.Enums.Http
{
    /// <summary>
    /// Клиент, которым исполнитель выполняет запрос.
    /// </summary>
    public enum HttpClientSettings
    {
        DotnetClient,
        ChromiumClient
    }
}
