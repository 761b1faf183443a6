// Stand-in for the search result classes of ActiproSoftware.Text.Searching.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Searching
{
    internal class SearchResult : ISearchResult, ISearchResultSet
    {
        internal SearchResult(TextRange findRange)
        {
            FindRange = findRange;
        }

        internal SearchResult(IList<ISearchResult> results)
        {
            Results = results;
        }

        public TextRange FindRange { get; }

        public IList<ISearchResult> Results { get; }
    }
}
