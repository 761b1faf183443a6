// Stand-in for the obfuscator's string decryptor of the protector's runtime: it returns the number
// it is given as decimal text and decodes nothing, so the hidden strings stay hidden.
using System.Globalization;

namespace Strings
{
    public static class StringTable
    {
        public static string AiEZN7enS(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetString(int id)
        {
            return AiEZN7enS(id);
        }
    }
}
