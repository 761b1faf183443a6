/*
 * Thin wrapper serializing any object with Json.NET's default settings.
 */
using Newtonsoft.Json;

internal static class JsonHelper
{
    public static string Serialize(object obj)
    {
        return JsonConvert.SerializeObject(obj);
    }
}
