// Stand-in for ActiproSoftware.Text.Searching.SearchOperationType: the kinds of search operation.
namespace ActiproSoftware.Text.Searching
{
    public enum SearchOperationType
    {
        FindNext,
        ReplaceNext,
        ReplaceAll
    }
}
