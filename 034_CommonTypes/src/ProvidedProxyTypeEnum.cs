namespace CommonTypes
{
    /// <summary>
    /// Преднастроенный вид прокси для <see cref="ProxySettings.CreatePredefined"/>.
    /// </summary>
    public enum ProvidedProxyTypeEnum
    {
        Public,
        Purchased,
        ForGoogle
    }
}
