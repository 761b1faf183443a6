// Stand-in for ActiproSoftware.Text.Implementation.EditorDocument, the document of a SyntaxEditor.
// Its text, whose lines end in "\n", changes through SetText, InsertText, ReplaceText, LoadFile,
// the undo history and the editor's view; each change makes a new snapshot, goes into the undo
// history and is reported to the editors that show the document. A new language makes a new
// snapshot and drops what was made for the old one.
using System;
using System.IO;
using System.Text;
using ActiproSoftware.Text.Undo;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.Text.Implementation
{
    public class EditorDocument : IEditorDocument
    {
        private ISyntaxLanguage _language = new SyntaxLanguage("PlainText");
        private TextSnapshot _snapshot;

        public EditorDocument()
        {
            _snapshot = new TextSnapshot(_language, string.Empty, string.Empty, string.Empty);
            UndoHistory = new UndoHistory(this);
        }

        internal event EventHandler<EditorSnapshotChangingEventArgs> TextChanging;

        internal event EventHandler<EditorSnapshotChangedEventArgs> TextChanged;

        public ITextSnapshot CurrentSnapshot => _snapshot;

        public ISyntaxLanguage Language
        {
            get { return _language; }
            set
            {
                _language = value ?? new SyntaxLanguage("PlainText");
                Properties.Clear();
                _snapshot = new TextSnapshot(_language, _snapshot.Text, _snapshot.HeaderText, _snapshot.FooterText);
            }
        }

        public PropertyDictionary Properties { get; } = new PropertyDictionary();

        public bool IsReadOnly { get; set; }

        public string FileName { get; set; }

        public UndoHistory UndoHistory { get; }

        public OutliningMode OutliningMode { get; set; }

        public OutliningManager OutliningManager { get; } = new OutliningManager();

        public void ResetLanguage()
        {
            Language = null;
        }

        public void SetText(string text)
        {
            Change(0, _snapshot.Length, text, null, true);
        }

        public void SetHeaderAndFooterText(string headerText, string footerText)
        {
            _snapshot = new TextSnapshot(_language, _snapshot.Text, headerText ?? string.Empty, footerText ?? string.Empty);
        }

        public void LoadFile(string path, Encoding encoding)
        {
            SetText(File.ReadAllText(path, encoding));
            FileName = path;
            UndoHistory.Clear();
        }

        public void InsertText(TextChangeTypes type, int offset, string text)
        {
            Change(offset, 0, text, null, true);
        }

        public void ReplaceText(TextChangeTypes type, TextRange textRange, string text)
        {
            Change(textRange.StartOffset, textRange.Length, text, null, true);
        }

        /// <summary>
        /// Replaces the length of text at the offset; typedText is what the user typed to make the
        /// change, if anything.
        /// </summary>
        internal void Change(int offset, int length, string text, string typedText, bool keepInUndo)
        {
            text = (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
            string removed = _snapshot.Text.Substring(offset, length);
            TextChanging?.Invoke(this, new EditorSnapshotChangingEventArgs());
            _snapshot = new TextSnapshot(_language, _snapshot.Text.Remove(offset, length).Insert(offset, text), _snapshot.HeaderText, _snapshot.FooterText);
            if (keepInUndo)
                UndoHistory.Add(offset, removed, text);
            TextChanged?.Invoke(this, new EditorSnapshotChangedEventArgs(typedText, offset, length, text.Length));
        }
    }
}
