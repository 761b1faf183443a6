// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorDocument: the document a
// SyntaxEditor shows and edits.
using System.Text;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Undo;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditorDocument : ICodeDocument
    {
        bool IsReadOnly { get; set; }

        string FileName { get; set; }

        UndoHistory UndoHistory { get; }

        OutliningMode OutliningMode { get; set; }

        OutliningManager OutliningManager { get; }

        void SetText(string text);

        void SetHeaderAndFooterText(string headerText, string footerText);

        void LoadFile(string path, Encoding encoding);

        void InsertText(TextChangeTypes type, int offset, string text);

        void ReplaceText(TextChangeTypes type, TextRange textRange, string text);
    }
}
