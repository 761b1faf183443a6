// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorDocument: the document a
// SyntaxEditor shows and edits.
using System.Text;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Undo;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditorDocument : ICodeDocument
    {
        bool IsReadOnly { get; set; }

        bool IsModified { get; set; }

        string FileName { get; set; }

        UndoHistory UndoHistory { get; }

        IndicatorManager IndicatorManager { get; }

        OutliningMode OutliningMode { get; set; }

        OutliningManager OutliningManager { get; }

        void ResetLanguage();

        void SetText(string text);

        void SetHeaderAndFooterText(string headerText, string footerText);

        void LoadFile(string path, Encoding encoding);

        void SaveFile(string path, LineTerminator lineTerminator);

        void SaveFile(string path, Encoding encoding, LineTerminator lineTerminator);

        void InsertText(TextChangeTypes type, int offset, string text);

        void ReplaceText(TextChangeTypes type, TextRange textRange, string text);

        void ReplaceText(TextChangeTypes type, TextRange textRange, string text, EditorViewTextChangeOptions options);
    }
}
