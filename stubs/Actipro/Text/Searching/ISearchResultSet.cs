// Stand-in for ActiproSoftware.Text.Searching.ISearchResultSet: the matches a search operation
// found or replaced.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Searching
{
    public interface ISearchResultSet
    {
        IList<ISearchResult> Results { get; }
    }
}
