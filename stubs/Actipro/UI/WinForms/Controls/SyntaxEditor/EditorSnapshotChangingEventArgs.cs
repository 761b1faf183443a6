// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorSnapshotChangingEventArgs:
// a change of a document's text that is about to be made.
using System;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class EditorSnapshotChangingEventArgs : EventArgs
    {
    }
}
