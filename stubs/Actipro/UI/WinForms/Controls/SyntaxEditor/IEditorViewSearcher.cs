// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorViewSearcher: finds and
// replaces text in a view's document.
using ActiproSoftware.Text.Searching;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditorViewSearcher
    {
        ISearchResultSet FindNext(EditorSearchOptions options);

        ISearchResultSet ReplaceNext(EditorSearchOptions options);

        ISearchResultSet ReplaceAll(EditorSearchOptions options);
    }
}
