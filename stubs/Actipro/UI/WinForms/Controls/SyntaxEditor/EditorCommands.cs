// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands: the edits a view
// can be told to run.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public static class EditorCommands
    {
        /// <summary>
        /// Deletes the selection, or the character after the caret.
        /// </summary>
        public static IEditAction Delete { get; } = new EditAction(view => view.Delete(false));
    }
}
