// Stand-in for ActiproSoftware.Text.Searching.ISearchPatternProvider: how find text is read: as
// plain text, a regular expression, or with wildcards.
namespace ActiproSoftware.Text.Searching
{
    public interface ISearchPatternProvider
    {
        /// <summary>
        /// The find text as a .NET regular expression.
        /// </summary>
        string GetPattern(string findText);
    }
}
