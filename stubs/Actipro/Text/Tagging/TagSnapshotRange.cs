// Stand-in for ActiproSoftware.Text.Tagging.TagSnapshotRange<T>: a tag and the range it covers.
namespace ActiproSoftware.Text.Tagging
{
    public class TagSnapshotRange<T> where T : ITag
    {
        public TagSnapshotRange(TextSnapshotRange snapshotRange, T tag)
        {
            SnapshotRange = snapshotRange;
            Tag = tag;
        }

        public TextSnapshotRange SnapshotRange { get; }

        public T Tag { get; }
    }
}
