using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using DevExpress.XtraEditors;

namespace CyneRex.SyntaxEditor.HtmlSyntaxEditor.Forms
{
    /// <summary>
    /// The find form of an HtmlSyntaxEditor: the search options that the editor highlights
    /// (SetFindForm) and finds with (FindText).
    /// </summary>
    public class FindForm : XtraForm
    {
        public EditorSearchOptions Options { get; set; } = new EditorSearchOptions();
    }
}
