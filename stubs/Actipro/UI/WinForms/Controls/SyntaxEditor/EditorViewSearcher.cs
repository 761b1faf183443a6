// Stand-in for the searcher of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor view, on .NET
// regular expressions. FindNext selects the first match after the selection (before it, searching
// up), going on from the other end of the document; ReplaceNext replaces the selected match, or
// else the next one, and selects the one after it; ReplaceAll replaces every match, from the last,
// undone as one change. Empty matches are passed over; a regular expression's replacement may name
// its groups.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class EditorViewSearcher : IEditorViewSearcher
    {
        private readonly EditorView _view;

        internal EditorViewSearcher(EditorView view)
        {
            _view = view;
        }

        private EditorDocument Document => (EditorDocument)_view.SyntaxEditor.Document;

        public ISearchResultSet FindNext(EditorSearchOptions options)
        {
            Match match = Next(options);
            if (match == null)
                return Results();
            _view.Selection.Select(match.Index, match.Index + match.Length);
            return Results(match);
        }

        public ISearchResultSet ReplaceNext(EditorSearchOptions options)
        {
            if (Document.IsReadOnly)
                return Results();
            TextRange selection = _view.Selection.TextRange;
            Match match = Matches(options).FirstOrDefault(m => m.Index == selection.StartOffset && m.Length == selection.Length) ?? Next(options);
            if (match == null)
                return Results();
            string replacement = Replacement(match, options);
            Document.Change(match.Index, match.Length, replacement, null, true);
            _view.Selection.Select(match.Index + replacement.Length, match.Index + replacement.Length);
            Match next = Next(options);
            if (next != null)
                _view.Selection.Select(next.Index, next.Index + next.Length);
            return Results(match);
        }

        public ISearchResultSet ReplaceAll(EditorSearchOptions options)
        {
            List<Match> matches = Matches(options).ToList();
            if (Document.IsReadOnly || matches.Count == 0)
                return Results();
            string text = Document.CurrentSnapshot.Text;
            int first = matches[0].Index, last = matches[matches.Count - 1].Index + matches[matches.Count - 1].Length;
            for (int i = matches.Count - 1; i >= 0; i--)
                Document.Change(matches[i].Index, matches[i].Length, Replacement(matches[i], options), null, false);
            Document.UndoHistory.Add(first, text.Substring(first, last - first), Document.CurrentSnapshot.Text.Substring(first, last - first + Document.CurrentSnapshot.Length - text.Length));
            return Results(matches.ToArray());
        }

        private Match Next(EditorSearchOptions options)
        {
            List<Match> matches = Matches(options).ToList();
            TextRange selection = _view.Selection.TextRange;
            if (options.SearchUp)
                return matches.LastOrDefault(m => m.Index < selection.StartOffset) ?? matches.LastOrDefault();
            return matches.FirstOrDefault(m => m.Index >= selection.EndOffset) ?? matches.FirstOrDefault();
        }

        internal IEnumerable<Match> Matches(EditorSearchOptions options)
        {
            string pattern = (options.PatternProvider ?? SearchPatternProviders.Normal).GetPattern(options.FindText ?? string.Empty);
            if (options.MatchWholeWord)
                pattern = @"\b(?:" + pattern + @")\b";
            RegexOptions regexOptions = RegexOptions.Multiline | (options.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            return Regex.Matches(Document.CurrentSnapshot.Text, pattern, regexOptions).Cast<Match>().Where(m => m.Length > 0);
        }

        private static string Replacement(Match match, EditorSearchOptions options)
        {
            return options.PatternProvider == SearchPatternProviders.RegularExpression ? match.Result(options.ReplaceText ?? string.Empty) : options.ReplaceText ?? string.Empty;
        }

        private static ISearchResultSet Results(params Match[] matches)
        {
            return new SearchResult(matches.Select(m => (ISearchResult)new SearchResult(new TextRange(m.Index, m.Index + m.Length))).ToList());
        }
    }
}
