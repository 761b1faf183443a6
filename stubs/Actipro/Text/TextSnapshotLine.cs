// Stand-in for the snapshot line class of ActiproSoftware.Text.
namespace ActiproSoftware.Text
{
    internal class TextSnapshotLine : ITextSnapshotLine
    {
        private readonly TextSnapshot _snapshot;

        internal TextSnapshotLine(TextSnapshot snapshot, int index)
        {
            _snapshot = snapshot;
            Index = index;
        }

        public int Index { get; }

        public int StartOffset => _snapshot.LineStart(Index);

        public int EndOffset => _snapshot.LineEnd(Index);

        public string Text => _snapshot.Text.Substring(StartOffset, EndOffset - StartOffset);

        public TextRange TextRange => new TextRange(StartOffset, EndOffset);
    }
}
