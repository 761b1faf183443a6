namespace CyneRex.InterfacesLibrary.TranslateService.Enums
{
    /// <summary>
    /// Способ авторизации в сервисе перевода.
    /// </summary>
    public enum TranslateServiceAuthType
    {
        AddKey
    }
}
