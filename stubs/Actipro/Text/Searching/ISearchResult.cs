// Stand-in for ActiproSoftware.Text.Searching.ISearchResult: one match, by the range it had when
// found.
namespace ActiproSoftware.Text.Searching
{
    public interface ISearchResult
    {
        TextRange FindRange { get; }
    }
}
