// Stand-in for the obfuscator's string decryptor: it returns the number it is given as decimal
// text and decodes nothing, so the hidden strings stay hidden.
using System.Globalization;

public static class ResourceStrings
{
    public static string az(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
