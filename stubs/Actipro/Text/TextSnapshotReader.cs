// Stand-in for the snapshot reader of ActiproSoftware.Text, over a snapshot's text and tokens.
using System.Linq;

namespace ActiproSoftware.Text
{
    internal class TextSnapshotReader : ITextSnapshotReader
    {
        private readonly TextSnapshot _snapshot;

        internal TextSnapshotReader(TextSnapshot snapshot, int offset)
        {
            _snapshot = snapshot;
            Offset = offset;
        }

        public int Offset { get; set; }

        public char PeekCharacterReverse() => Offset > 0 ? _snapshot.Text[Offset - 1] : '\0';

        /// <summary>
        /// Reads backwards up to and including the character; false when the start comes first.
        /// </summary>
        public bool ReadCharacterReverseThrough(char ch)
        {
            while (Offset > 0)
            {
                if (_snapshot.Text[--Offset] == ch)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The token that holds the character before the offset, the offset moving to its start;
        /// null at the start or where the language has no lexer.
        /// </summary>
        public IToken ReadTokenReverse()
        {
            IToken token = _snapshot.Tokens.LastOrDefault(t => t.StartOffset < Offset);
            if (token != null)
                Offset = token.StartOffset;
            return token;
        }
    }
}
