// Stand-in for ActiproSoftware.Text.ITextVersionRange: a range of a document that follows its
// changes, so it can be found in any later snapshot.
namespace ActiproSoftware.Text
{
    public interface ITextVersionRange
    {
        TextSnapshotRange Translate(ITextSnapshot snapshot);
    }
}
