// Stand-in for ActiproSoftware.Text.Undo.UndoHistory: the changes of a document, undone and
// redone one at a time; a new change drops what could be redone.
using System.Collections.Generic;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.Text.Undo
{
    public class UndoHistory
    {
        private readonly EditorDocument _document;
        private readonly Stack<Change> _undo = new Stack<Change>();
        private readonly Stack<Change> _redo = new Stack<Change>();

        internal UndoHistory(EditorDocument document)
        {
            _document = document;
        }

        public bool CanUndo => _undo.Count > 0;

        public bool CanRedo => _redo.Count > 0;

        public void Undo()
        {
            if (!CanUndo)
                return;
            Change change = _undo.Pop();
            _document.Change(change.Offset, change.Inserted.Length, change.Removed, null, false);
            _redo.Push(change);
        }

        public void Redo()
        {
            if (!CanRedo)
                return;
            Change change = _redo.Pop();
            _document.Change(change.Offset, change.Removed.Length, change.Inserted, null, false);
            _undo.Push(change);
        }

        internal void Add(int offset, string removed, string inserted)
        {
            _undo.Push(new Change { Offset = offset, Removed = removed, Inserted = inserted });
            _redo.Clear();
        }

        internal void Clear()
        {
            _undo.Clear();
            _redo.Clear();
        }

        private class Change
        {
            public int Offset;
            public string Removed;
            public string Inserted;
        }
    }
}
