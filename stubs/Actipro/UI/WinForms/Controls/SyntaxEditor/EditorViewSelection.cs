// Stand-in for the selection of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor view: the
// range from an anchor offset to the caret offset; setting the caret empties it.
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

        public TextRange TextRange => new TextRange(Math.Min(AnchorOffset, _caretOffset), Math.Max(AnchorOffset, _caretOffset));

        public bool IsZeroLength => AnchorOffset == _caretOffset;

        internal int AnchorOffset { get; private set; }

        internal void Select(int anchorOffset, int caretOffset)
        {
            int length = _editor.Document.CurrentSnapshot.Length;
            AnchorOffset = Math.Max(0, Math.Min(length, anchorOffset));
            _caretOffset = Math.Max(0, Math.Min(length, caretOffset));
            _editor.OnSelectionChanged();
        }
    }
}
