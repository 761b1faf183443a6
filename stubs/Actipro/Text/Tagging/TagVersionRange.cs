// Stand-in for ActiproSoftware.Text.Tagging.TagVersionRange<T>: a tag and the range of the
// document it covers, which follows the document's changes.
namespace ActiproSoftware.Text.Tagging
{
    public class TagVersionRange<T> where T : ITag
    {
        internal TagVersionRange(ITextVersionRange versionRange, T tag)
        {
            VersionRange = versionRange;
            Tag = tag;
        }

        public ITextVersionRange VersionRange { get; }

        public T Tag { get; }
    }
}
