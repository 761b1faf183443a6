using Microsoft.Win32;

namespace Global
{
    /// <summary>
    /// Данные входа пользователя, сохранённые в реестре (HKCU).
    /// </summary>
    public static class UserAuthInfo
    {
        /// <summary>
        /// Читает из ключа продукта id пользователя и версию продукта; false, если ключа или id нет.
        /// </summary>
        public static bool GetAuthInfoFromRegistry(string productKey, out string userId, out string productVersion)
        {
            userId = null;
            productVersion = null;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(productKey))
            {
                if (key == null)
                    return false;
                userId = key.GetValue("UserId") as string;
                productVersion = key.GetValue("Version") as string;
            }
            return !string.IsNullOrEmpty(userId);
        }

        /// <summary>
        /// Читает логин и пароль учётной записи из ключа Software\CyneRex\&lt;account&gt;; если ключа или значения нет, оставляет переданное.
        /// </summary>
        public static void GetAuthInfoFromRegistry(Account account, ref string login, ref string password)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\CyneRex\" + account))
            {
                if (key == null)
                    return;
                login = key.GetValue("Login") as string ?? login;
                password = key.GetValue("Password") as string ?? password;
            }
        }
    }
}
