// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorDocumentLanguageChangedEventArgs:
// the old and the new language of a document.
using System;
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class EditorDocumentLanguageChangedEventArgs : EventArgs
    {
        internal EditorDocumentLanguageChangedEventArgs(ISyntaxLanguage oldValue, ISyntaxLanguage newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ISyntaxLanguage OldValue { get; }

        public ISyntaxLanguage NewValue { get; }
    }
}
