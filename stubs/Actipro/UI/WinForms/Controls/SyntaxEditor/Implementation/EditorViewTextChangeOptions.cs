// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.EditorViewTextChangeOptions:
// what the views of a document do after a change, such as selecting the inserted text.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation
{
    public class EditorViewTextChangeOptions
    {
        public bool SelectInsertedText { get; set; }
    }
}
