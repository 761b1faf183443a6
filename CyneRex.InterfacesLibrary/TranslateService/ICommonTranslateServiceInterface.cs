namespace CyneRex.InterfacesLibrary.TranslateService
{
    /// <summary>
    /// Сервис перевода, загружаемый программой как плагин.
    /// </summary>
    public interface ICommonTranslateServiceInterface
    {
        string Translate(string text, string fromLanguage, string toLanguage, string additionalParameters = null);

        bool IsError { get; }

        string ErrorMessage { get; }

        string ErrorCode { get; }

        string ProxyString { get; set; }
    }
}
