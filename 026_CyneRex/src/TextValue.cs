/*
 * Immutable name/notes pair where only Name is a public property for Json.NET; an empty name is
 * stored as null so serialization omits it.
 */
using Newtonsoft.Json;

internal sealed class TextValue
{
    private readonly string name;
    private readonly string notes;

    public TextValue(string name, string notes)
    {
        this.name = name != string.Empty ? name : null;
        this.notes = notes;
    }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string Name => name;

    public string GetNotes()
    {
        return notes;
    }
}
