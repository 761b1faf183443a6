/// <summary>
/// Abstract holder for four strings (title, subtitle, category, footer) with get/set pairs and
/// value equality over all four; footer starts from an encoded string, the other three start null.
/// </summary>
internal abstract class ConfigEntry
{
    private string title;
    private string subtitle;
    private string category;
    private string footer = EncodedStrings.GetString(1369972542);

    protected ConfigEntry()
    {
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public string GetSubtitle()
    {
        return subtitle;
    }

    public void SetSubtitle(string value)
    {
        subtitle = value;
    }

    public string GetCategory()
    {
        return category;
    }

    public void SetCategory(string value)
    {
        category = value;
    }

    public string GetFooter()
    {
        return footer;
    }

    public void SetFooter(string value)
    {
        footer = value;
    }

    public override bool Equals(object obj)
    {
        if ((object)this == obj)
        {
            return true;
        }

        // Uses "as ConfigEntry" rather than comparing runtime types, so two different subclasses
        // count as equal when their four strings match.
        var other = obj as ConfigEntry;
        if (other == null)
        {
            return false;
        }

        // String == compares ordinally and treats two nulls as equal, so unset fields match each
        // other.
        return GetTitle() == other.GetTitle()
            && GetSubtitle() == other.GetSubtitle()
            && GetCategory() == other.GetCategory()
            && GetFooter() == other.GetFooter();
    }

    public override int GetHashCode()
    {
        // Feeds FnvHasher the same four fields Equals compares, in the same order, with unset
        // fields as null entries; since every field has a setter, changing one after storing the
        // entry in a hash set or dictionary changes its hash.
        var values = new object[4];
        values[0] = GetTitle();
        values[1] = GetSubtitle();
        values[2] = GetCategory();
        values[3] = GetFooter();
        return FnvHasher.ComputeHash(values);
    }
}
