// Stand-in for the snapshot class of ActiproSoftware.Text: an unchanging copy of a document's
// text. Its tokens are made on first use by the lexer of the document's language, run over the
// whole text; its lines are split at "\n".
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;

namespace ActiproSoftware.Text
{
    internal class TextSnapshot : ITextSnapshot
    {
        private readonly ISyntaxLanguage _language;
        private IList<IToken> _tokens;
        private List<int> _lineStarts;

        internal TextSnapshot(ISyntaxLanguage language, string text, string headerText, string footerText)
        {
            _language = language;
            Text = text;
            HeaderText = headerText;
            FooterText = footerText;
        }

        public string Text { get; }

        public string HeaderText { get; }

        public string FooterText { get; }

        public int Length => Text.Length;

        internal IList<IToken> Tokens => _tokens ?? (_tokens = _language.GetService<ILexer>() is MergableLexerBase lexer ? lexer.Tokenize(Text) : new List<IToken>());

        internal int LineCount => LineStarts.Count;

        internal int MaxColumns => Enumerable.Range(0, LineCount).Max(line => ColumnOf(LineEnd(line)));

        private List<int> LineStarts
        {
            get
            {
                if (_lineStarts == null)
                {
                    _lineStarts = new List<int> { 0 };
                    for (int i = 0; i < Text.Length; i++)
                    {
                        if (Text[i] == '\n')
                            _lineStarts.Add(i + 1);
                    }
                }
                return _lineStarts;
            }
        }

        internal int LineStart(int line) => LineStarts[line];

        internal int LineEnd(int line) => line + 1 < LineCount ? LineStarts[line + 1] - 1 : Text.Length;

        internal int LineOf(int offset)
        {
            int line = LineStarts.BinarySearch(offset);
            return line >= 0 ? line : ~line - 1;
        }

        /// <summary>
        /// The column of the offset in its line, tabs stopping every 4 columns.
        /// </summary>
        internal int ColumnOf(int offset)
        {
            int column = 0;
            for (int i = LineStart(LineOf(offset)); i < offset; i++)
                column = NextColumn(Text[i], column);
            return column;
        }

        /// <summary>
        /// The offset in the line nearest to the column, which may have a fraction.
        /// </summary>
        internal int OffsetAt(int line, float column)
        {
            int offset = LineStart(line), end = LineEnd(line), current = 0;
            while (offset < end)
            {
                int next = NextColumn(Text[offset], current);
                if ((current + next) / 2f > column)
                    break;
                current = next;
                offset++;
            }
            return offset;
        }

        internal static int NextColumn(char ch, int column) => ch == '\t' ? (column / 4 + 1) * 4 : column + 1;
    }
}
