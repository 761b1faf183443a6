// Stand-in for ActiproSoftware.Text.ITextSnapshotLine: one line of a snapshot, without its line
// ending.
namespace ActiproSoftware.Text
{
    public interface ITextSnapshotLine
    {
        int Index { get; }

        int StartOffset { get; }

        int EndOffset { get; }

        string Text { get; }

        TextRange TextRange { get; }
    }
}
