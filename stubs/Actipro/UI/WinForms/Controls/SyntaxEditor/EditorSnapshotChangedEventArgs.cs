// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorSnapshotChangedEventArgs:
// a change of a document's text, with the text the user typed to make it, if any.
using System;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class EditorSnapshotChangedEventArgs : EventArgs
    {
        internal EditorSnapshotChangedEventArgs(string typedText, int offset, int removedLength, int insertedLength, bool selectInserted)
        {
            SelectInserted = selectInserted;
            TypedText = typedText;
            Offset = offset;
            RemovedLength = removedLength;
            InsertedLength = insertedLength;
        }

        public string TypedText { get; }

        internal int Offset { get; }

        internal int RemovedLength { get; }

        internal int InsertedLength { get; }

        internal bool SelectInserted { get; }

        /// <summary>
        /// Where an offset of the old text is in the new one; an offset inside the replaced text
        /// goes to the end of the new text.
        /// </summary>
        internal int Adjust(int offset)
        {
            if (offset < Offset)
                return offset;
            if (offset >= Offset + RemovedLength)
                return offset - RemovedLength + InsertedLength;
            return Offset + InsertedLength;
        }
    }
}
