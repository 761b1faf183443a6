// Stand-in for the version range class of ActiproSoftware.Text: a range that its owner moves with
// each change of the document, so that it covers the same text.
using System;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

namespace ActiproSoftware.Text
{
    internal class TextVersionRange : ITextVersionRange
    {
        internal TextVersionRange(TextRange range)
        {
            Range = range;
        }

        internal TextRange Range { get; private set; }

        public TextSnapshotRange Translate(ITextSnapshot snapshot)
        {
            int start = Math.Min(snapshot.Length, Range.StartOffset);
            return new TextSnapshotRange(snapshot, new TextRange(start, Math.Max(start, Math.Min(snapshot.Length, Range.EndOffset))));
        }

        /// <summary>
        /// Text inserted at the start goes before the range; an end or start inside replaced text
        /// follows that text into the new one.
        /// </summary>
        internal void Adjust(EditorSnapshotChangedEventArgs e)
        {
            bool startReplaced = e.RemovedLength > 0 && Range.StartOffset >= e.Offset && Range.StartOffset < e.Offset + e.RemovedLength;
            bool endReplaced = Range.EndOffset > e.Offset && Range.EndOffset < e.Offset + e.RemovedLength;
            int start = startReplaced ? e.Follow(Range.StartOffset, false) : e.Adjust(Range.StartOffset);
            Range = new TextRange(start, Math.Max(start, endReplaced ? e.Follow(Range.EndOffset, true) : e.Adjust(Range.EndOffset)));
        }
    }
}
