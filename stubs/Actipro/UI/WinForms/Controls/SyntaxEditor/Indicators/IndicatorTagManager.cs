// Stand-in for the manager of one kind of indicator of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators:
// the ranges of a document that carry an indicator tag, moved with each change of the text.
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators
{
    public class IndicatorTagManager<T> where T : IIndicatorTag
    {
        private readonly List<TagVersionRange<T>> _ranges = new List<TagVersionRange<T>>();

        internal IndicatorTagManager(IndicatorManager owner)
        {
            Owner = owner;
        }

        public int Count => _ranges.Count;

        internal IndicatorManager Owner { get; }

        public IEnumerable<TagVersionRange<T>> GetInstances() => _ranges.ToList();

        public void Clear()
        {
            _ranges.Clear();
            Owner.OnChanged();
        }

        internal void Add(TextRange range, T tag)
        {
            _ranges.Add(new TagVersionRange<T>(new TextVersionRange(range), tag));
            Owner.OnChanged();
        }

        /// <summary>
        /// Removes the ranges that start on the line; false when there was none.
        /// </summary>
        internal bool RemoveOnLine(int line)
        {
            ITextSnapshot snapshot = Owner.Document.CurrentSnapshot;
            if (_ranges.RemoveAll(range => range.VersionRange.Translate(snapshot).StartLine.Index == line) == 0)
                return false;
            Owner.OnChanged();
            return true;
        }

        internal void Adjust(EditorSnapshotChangedEventArgs e)
        {
            foreach (TagVersionRange<T> range in _ranges)
                ((TextVersionRange)range.VersionRange).Adjust(e);
        }
    }
}
