// Stand-in for the obfuscator's string decryptor: it returns the number it is given as decimal
// text and decodes nothing, so the hidden strings stay hidden.
using System.Globalization;

public static class StringResolver
{
    public static string ResolveString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
