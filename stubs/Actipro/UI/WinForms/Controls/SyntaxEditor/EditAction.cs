// Stand-in for the edit action classes of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor: an
// edit of the stand-in view.
using System;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class EditAction : IEditAction
    {
        private readonly Action<EditorView> _edit;

        internal EditAction(Action<EditorView> edit)
        {
            _edit = edit;
        }

        public void Execute(IEditorView view) => _edit((EditorView)view);
    }
}
