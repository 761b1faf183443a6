// Stand-in for ActiproSoftware.Text.TextSnapshotRange: a range of offsets in one snapshot.
namespace ActiproSoftware.Text
{
    public struct TextSnapshotRange
    {
        public TextSnapshotRange(ITextSnapshot snapshot, TextRange textRange)
        {
            Snapshot = snapshot;
            TextRange = textRange;
        }

        public ITextSnapshot Snapshot { get; }

        public TextRange TextRange { get; }

        public int StartOffset => TextRange.StartOffset;

        public int EndOffset => TextRange.EndOffset;

        public ITextSnapshotLine StartLine => Snapshot.Lines[Snapshot.Lines.IndexOf(StartOffset)];

        public TextPositionRange PositionRange => new TextPositionRange(((TextSnapshot)Snapshot).PositionAt(StartOffset), ((TextSnapshot)Snapshot).PositionAt(EndOffset));
    }
}
