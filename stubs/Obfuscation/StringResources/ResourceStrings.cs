// Stand-in for the obfuscator's string decryptor of the installer (001): it returns the number it
// is given as decimal text and decodes nothing, so the hidden strings stay hidden.
using System.Globalization;

namespace StringResources
{
    public static class ResourceStrings
    {
        public static string GetString(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
