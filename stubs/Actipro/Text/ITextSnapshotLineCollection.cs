// Stand-in for ActiproSoftware.Text.ITextSnapshotLineCollection: the lines of a snapshot.
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    public interface ITextSnapshotLineCollection : IReadOnlyList<ITextSnapshotLine>
    {
        /// <summary>
        /// The index of the line holding the offset.
        /// </summary>
        int IndexOf(int offset);
    }
}
