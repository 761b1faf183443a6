// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorSnapshotChangedEventArgs:
// a change of a document's text, with the text the user typed to make it, if any.
using System;
using System.Linq;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class EditorSnapshotChangedEventArgs : EventArgs
    {
        internal EditorSnapshotChangedEventArgs(string typedText, int offset, string removedText, string insertedText, bool selectInserted)
        {
            SelectInserted = selectInserted;
            TypedText = typedText;
            Offset = offset;
            RemovedText = removedText;
            InsertedText = insertedText;
        }

        public string TypedText { get; }

        internal int Offset { get; }

        internal string RemovedText { get; }

        internal string InsertedText { get; }

        internal int RemovedLength => RemovedText.Length;

        internal int InsertedLength => InsertedText.Length;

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

        /// <summary>
        /// Where an offset inside the replaced text is in the new one, following its text: a start
        /// goes to the same non-white character of the new text, an end to just after the one
        /// before it; with fewer such characters, to the end of the new text.
        /// </summary>
        internal int Follow(int offset, bool isEnd)
        {
            int count = RemovedText.Take(offset - Offset).Count(c => !char.IsWhiteSpace(c));
            if (isEnd && count == 0)
                return Offset;
            for (int i = 0, seen = 0; i < InsertedLength; i++)
            {
                if (!char.IsWhiteSpace(InsertedText[i]) && ++seen == (isEnd ? count : count + 1))
                    return Offset + (isEnd ? i + 1 : i);
            }
            return Offset + InsertedLength;
        }
    }
}
