// Stand-in for ActiproSoftware.Text.Tagging.ITagger<T>: what gives the tags of a snapshot's ranges.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Tagging
{
    public interface ITagger<T> where T : ITag
    {
        IEnumerable<TagSnapshotRange<T>> GetTags(TextSnapshotRange snapshotRange);
    }
}
