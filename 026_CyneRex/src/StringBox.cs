/// <summary>
/// Holds one mutable nullable string, and GetValue returns null until SetValue is called.
/// </summary>
internal sealed class StringBox
{
    private string? _value;

    public string? GetValue()
    {
        var result = _value;

        return result;
    }

    public void SetValue(string value)
    {
        _value = value;
    }
}
