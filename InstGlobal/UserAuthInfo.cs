using InstGlobal.UserAuth;
using Microsoft.Win32;

namespace InstGlobal
{
    /// <summary>
    /// The signed-in account of a product, kept in HKCU SOFTWARE\Manufacturer\Locale\Name: the
    /// login, the password hash and the user id, never the password.
    /// </summary>
    public static class UserAuthInfo
    {
        public static User GetAuthInfoFromRegistry(string manufacturer, string locale, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Format(@"SOFTWARE\{0}\{1}\{2}", manufacturer, locale, name)))
            {
                if (key == null || key.GetValue("Login") == null)
                {
                    return null;
                }
                return new User()
                {
                    Login = key.GetValue("Login") as string,
                    PasswordHash = key.GetValue("PasswordHash") as string,
                    UserId = key.GetValue("UserId") as string
                };
            }
        }

        public static void StoreAuthInfoToRegistry(string manufacturer, string locale, string name, User user)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(string.Format(@"SOFTWARE\{0}\{1}\{2}", manufacturer, locale, name)))
            {
                key.SetValue("Login", user.Login ?? string.Empty);
                key.SetValue("PasswordHash", user.PasswordHash ?? string.Empty);
                key.SetValue("UserId", user.UserId ?? string.Empty);
            }
        }
    }
}
