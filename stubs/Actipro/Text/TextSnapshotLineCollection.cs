// Stand-in for the line collection class of ActiproSoftware.Text, over a snapshot.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ActiproSoftware.Text
{
    internal class TextSnapshotLineCollection : ITextSnapshotLineCollection
    {
        private readonly TextSnapshot _snapshot;

        internal TextSnapshotLineCollection(TextSnapshot snapshot)
        {
            _snapshot = snapshot;
        }

        public int Count => _snapshot.LineCount;

        public ITextSnapshotLine this[int index] => new TextSnapshotLine(_snapshot, index);

        public int IndexOf(int offset) => _snapshot.LineOf(offset);

        public IEnumerator<ITextSnapshotLine> GetEnumerator() => Enumerable.Range(0, Count).Select(index => this[index]).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
