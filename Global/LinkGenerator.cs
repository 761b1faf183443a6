using System.Diagnostics;
using Global.EnumTypes;

namespace Global
{
    /// <summary>
    /// Ссылки на страницы справки.
    /// </summary>
    public static class LinkGenerator
    {
        /// <summary>
        /// Открывает страницу справки в браузере по умолчанию: адрес справки из настройки
        /// Global/Help/Url (в коде его нет) и имя страницы.
        /// </summary>
        public static void GoToBrowser(HelpLinks link)
        {
            var url = GlobalSettings.Settings.ReadSetting<string>("Global", "Help", "Url", "https://cynerex.example/help/", false) + link.ToString().ToLowerInvariant();
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
