// Stand-in for the selection of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor view: the
// range from an anchor offset to the caret offset; setting the caret empties it. Setting the start
// puts the caret there, setting the end puts it at the end.
using System;
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class EditorViewSelection
    {
        private readonly SyntaxEditor _editor;
        private int _caretOffset;

        internal EditorViewSelection(SyntaxEditor editor)
        {
            _editor = editor;
        }

        public int CaretOffset
        {
            get { return _caretOffset; }
            set { Select(value, value); }
        }

        public TextPosition CaretPosition
        {
            get { return Snapshot.PositionAt(_caretOffset); }
            set { CaretOffset = Snapshot.OffsetOf(value); }
        }

        public TextRange TextRange => new TextRange(Math.Min(AnchorOffset, _caretOffset), Math.Max(AnchorOffset, _caretOffset));

        public TextSnapshotRange SnapshotRange => new TextSnapshotRange(Snapshot, TextRange);

        public int StartOffset
        {
            get { return TextRange.StartOffset; }
            set { Select(Math.Max(value, EndOffset), value); }
        }

        public int EndOffset
        {
            get { return TextRange.EndOffset; }
            set { Select(StartOffset, value); }
        }

        public TextPosition StartPosition => Snapshot.PositionAt(StartOffset);

        public TextSnapshotOffset EndSnapshotOffset => new TextSnapshotOffset(Snapshot, EndOffset);

        public int Length => TextRange.Length;

        public bool IsZeroLength => AnchorOffset == _caretOffset;

        internal int AnchorOffset { get; private set; }

        private TextSnapshot Snapshot => (TextSnapshot)_editor.Document.CurrentSnapshot;

        public void SelectRange(int startOffset, int length) => Select(startOffset, startOffset + length);

        /// <summary>
        /// A block is selected as the stream of text from the start offset.
        /// </summary>
        public void SelectRange(int startOffset, int length, SelectionModes mode) => SelectRange(startOffset, length);

        /// <summary>
        /// Moves the caret to the first character of its line that is not a space or tab.
        /// </summary>
        public void MoveToLineStartAfterIndentation()
        {
            TextSnapshot snapshot = Snapshot;
            int line = snapshot.LineOf(_caretOffset), offset = snapshot.LineStart(line);
            while (offset < snapshot.LineEnd(line) && (snapshot.Text[offset] == ' ' || snapshot.Text[offset] == '\t'))
                offset++;
            CaretOffset = offset;
        }

        /// <summary>
        /// Extends the selection to the end of the caret's line.
        /// </summary>
        public void SelectToLineEnd()
        {
            Select(AnchorOffset, Snapshot.LineEnd(Snapshot.LineOf(_caretOffset)));
        }

        internal void Select(int anchorOffset, int caretOffset)
        {
            int length = _editor.Document.CurrentSnapshot.Length;
            AnchorOffset = Math.Max(0, Math.Min(length, anchorOffset));
            _caretOffset = Math.Max(0, Math.Min(length, caretOffset));
            _editor.OnSelectionChanged();
        }
    }
}
