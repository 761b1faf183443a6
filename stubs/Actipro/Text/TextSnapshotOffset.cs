// Stand-in for ActiproSoftware.Text.TextSnapshotOffset: an offset in one snapshot.
namespace ActiproSoftware.Text
{
    public struct TextSnapshotOffset
    {
        public TextSnapshotOffset(ITextSnapshot snapshot, int offset)
        {
            Snapshot = snapshot;
            Offset = offset;
        }

        public ITextSnapshot Snapshot { get; }

        public int Offset { get; }

        public ITextSnapshotLine Line => Snapshot.Lines[Snapshot.Lines.IndexOf(Offset)];
    }
}
