// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.EditorSearchOptions:
// what a view's searcher looks for and puts in its place.
using ActiproSoftware.Text.Searching;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation
{
    public class EditorSearchOptions
    {
        public string FindText { get; set; } = string.Empty;

        public string ReplaceText { get; set; } = string.Empty;

        public bool MatchCase { get; set; }

        public bool MatchWholeWord { get; set; }

        public bool SearchUp { get; set; }

        public ISearchPatternProvider PatternProvider { get; set; } = SearchPatternProviders.Normal;
    }
}
