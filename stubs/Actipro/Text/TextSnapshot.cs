// Stand-in for the snapshot class of ActiproSoftware.Text: an unchanging copy of a document's
// text. Its tokens are made on first use by the lexer of the document's language, run over the
// whole text; its lines are split at "\n".
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;

namespace ActiproSoftware.Text
{
    internal class TextSnapshot : ITextSnapshot
    {
        private readonly ISyntaxLanguage _language;
        private IList<IToken> _tokens;
        private List<int> _lineStarts;

        internal TextSnapshot(EditorDocument document, ISyntaxLanguage language, string text, string headerText, string footerText)
        {
            Document = document;
            _language = language;
            Text = text;
            HeaderText = headerText;
            FooterText = footerText;
            Lines = new TextSnapshotLineCollection(this);
        }

        public string Text { get; }

        public string HeaderText { get; }

        public string FooterText { get; }

        public int Length => Text.Length;

        public ITextSnapshotLineCollection Lines { get; }

        public TextSnapshotRange SnapshotRange => new TextSnapshotRange(this, new TextRange(0, Length));

        internal EditorDocument Document { get; }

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

        internal TextPosition PositionAt(int offset)
        {
            int line = LineOf(offset);
            return new TextPosition(line, offset - LineStart(line));
        }

        /// <summary>
        /// The offset of the position, kept within its line and the text.
        /// </summary>
        internal int OffsetOf(TextPosition position)
        {
            int line = Math.Max(0, Math.Min(LineCount - 1, position.Line));
            return Math.Min(LineEnd(line), LineStart(line) + Math.Max(0, position.Character));
        }

        public string GetText(LineTerminator lineTerminator) => lineTerminator == LineTerminator.CarriageReturnNewline ? Text.Replace("\n", "\r\n") : Text;

        public string GetSubstring(TextRange textRange) => Text.Substring(textRange.FirstOffset, Math.Abs(textRange.Length));

        public string GetWordText(int offset) => GetSubstring(GetWordTextRange(offset));

        public TextRange GetWordTextRange(int offset)
        {
            if (Text.Length == 0)
                return new TextRange(0, 0);
            offset = Math.Max(0, Math.Min(Text.Length - 1, offset));
            char ch = Text[offset];
            Func<char, bool> same = IsWordCharacter(ch) ? IsWordCharacter : ch != '\n' && char.IsWhiteSpace(ch) ? c => c != '\n' && char.IsWhiteSpace(c) : (Func<char, bool>)null;
            if (same == null)
                return new TextRange(offset, offset + 1);
            int start = offset, end = offset;
            while (start > 0 && same(Text[start - 1]))
                start--;
            while (end < Text.Length && same(Text[end]))
                end++;
            return new TextRange(start, end);
        }

        internal static bool IsWordCharacter(char ch) => char.IsLetterOrDigit(ch) || ch == '_';

        internal static int NextColumn(char ch, int column) => ch == '\t' ? (column / 4 + 1) * 4 : column + 1;
    }
}
