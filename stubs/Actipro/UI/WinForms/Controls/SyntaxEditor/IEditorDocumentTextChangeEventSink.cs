// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorDocumentTextChangeEventSink:
// a language service told by each SyntaxEditor before and after it changes its document's text.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditorDocumentTextChangeEventSink
    {
        void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e);

        void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e);
    }
}
