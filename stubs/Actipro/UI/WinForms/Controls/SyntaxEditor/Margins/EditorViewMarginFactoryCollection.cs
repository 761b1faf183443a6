// Stand-in for the margin factories of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor editor:
// a factory added makes its margins for the editor's view at once.
using System.Collections.ObjectModel;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins
{
    public class EditorViewMarginFactoryCollection : Collection<IEditorViewMarginFactory>
    {
        private readonly SyntaxEditor _editor;

        internal EditorViewMarginFactoryCollection(SyntaxEditor editor)
        {
            _editor = editor;
        }

        protected override void InsertItem(int index, IEditorViewMarginFactory item)
        {
            base.InsertItem(index, item);
            _editor.AddMargins(item.CreateMargins(_editor.ActiveView));
        }
    }
}
