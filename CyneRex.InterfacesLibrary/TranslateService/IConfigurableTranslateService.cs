using System.Drawing;
using CyneRex.InterfacesLibrary.TranslateService.Enums;

namespace CyneRex.InterfacesLibrary.TranslateService
{
    /// <summary>
    /// Настройки сервиса перевода.
    /// </summary>
    public interface IConfigurableTranslateService
    {
        Image Icon { get; }

        TranslateServiceAuthType AuthType { get; }

        string ServiceName { get; }

        string Login { get; set; }

        string Password { get; set; }

        string SecretKey { get; set; }

        string Server { get; }

        string TermsOfUseLink { get; }
    }
}
