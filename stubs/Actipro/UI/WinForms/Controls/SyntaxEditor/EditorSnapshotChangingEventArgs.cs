// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorSnapshotChangingEventArgs:
// a change of a document's text that is about to be made.
using System;
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class EditorSnapshotChangingEventArgs : EventArgs
    {
        internal EditorSnapshotChangingEventArgs(ITextChange textChange)
        {
            TextChange = textChange;
        }

        public ITextChange TextChange { get; }
    }
}
