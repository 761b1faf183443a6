// Stand-in for ActiproSoftware.Text.Searching.SearchPatternProviders: the pattern providers. With
// wildcards, '*' is any run of characters and '?' any one character.
using System;
using System.Text.RegularExpressions;

namespace ActiproSoftware.Text.Searching
{
    public static class SearchPatternProviders
    {
        public static ISearchPatternProvider Normal { get; } = new PatternProvider(Regex.Escape);

        public static ISearchPatternProvider RegularExpression { get; } = new PatternProvider(findText => findText);

        public static ISearchPatternProvider Wildcard { get; } = new PatternProvider(findText => Regex.Escape(findText).Replace(@"\*", ".*").Replace(@"\?", "."));

        private class PatternProvider : ISearchPatternProvider
        {
            private readonly Func<string, string> _pattern;

            internal PatternProvider(Func<string, string> pattern)
            {
                _pattern = pattern;
            }

            public string GetPattern(string findText) => _pattern(findText);
        }
    }
}
