// Stand-in for the obfuscator's string decryptor of 005: it returns the number it is given as
// decimal text and decodes nothing, so the hidden strings stay hidden. Internal, as the decryptor
// is in each obfuscated assembly, so that it does not hide StringResources.ResourceStrings (001's).
using System.Globalization;

internal static class ResourceStrings
{
    public static string az(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
