// Stand-in for ActiproSoftware.Text.ITextSnapshotReader: a reader of a snapshot's characters and
// tokens, backwards from an offset.
namespace ActiproSoftware.Text
{
    public interface ITextSnapshotReader
    {
        int Offset { get; set; }

        char PeekCharacterReverse();

        bool ReadCharacterReverseThrough(char ch);

        IToken ReadTokenReverse();
    }
}
