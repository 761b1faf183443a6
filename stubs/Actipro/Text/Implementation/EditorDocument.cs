// Stand-in for ActiproSoftware.Text.Implementation.EditorDocument, the document of a SyntaxEditor.
// Its text, whose lines end in "\n", changes through SetText, InsertText, ReplaceText, LoadFile,
// the undo history and the editor's view; each change makes a new snapshot, goes into the undo
// history, marks the document modified and is reported to the editors that show the document and
// to its indicators. A new language makes a new snapshot and drops what was made for the old one.
using System;
using System.IO;
using System.Text;
using ActiproSoftware.Text.Undo;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.Text.Implementation
{
    public class EditorDocument : IEditorDocument
    {
        private ISyntaxLanguage _language = new SyntaxLanguage("PlainText");
        private TextSnapshot _snapshot;
        private bool _isModified;

        public EditorDocument()
        {
            _snapshot = new TextSnapshot(this, _language, string.Empty, string.Empty, string.Empty);
            UndoHistory = new UndoHistory(this);
            IndicatorManager = new IndicatorManager(this);
        }

        internal event EventHandler<EditorSnapshotChangingEventArgs> TextChanging;

        internal event EventHandler<EditorSnapshotChangedEventArgs> TextChanged;

        internal event EventHandler<EditorDocumentLanguageChangedEventArgs> LanguageChanged;

        internal event EventHandler IsModifiedChanged;

        public ITextSnapshot CurrentSnapshot => _snapshot;

        public ISyntaxLanguage Language
        {
            get { return _language; }
            set
            {
                ISyntaxLanguage oldLanguage = _language;
                _language = value ?? new SyntaxLanguage("PlainText");
                Properties.Clear();
                _snapshot = new TextSnapshot(this, _language, _snapshot.Text, _snapshot.HeaderText, _snapshot.FooterText);
                LanguageChanged?.Invoke(this, new EditorDocumentLanguageChangedEventArgs(oldLanguage, _language));
            }
        }

        public PropertyDictionary Properties { get; } = new PropertyDictionary();

        public bool IsReadOnly { get; set; }

        public bool IsModified
        {
            get { return _isModified; }
            set
            {
                if (_isModified == value)
                    return;
                _isModified = value;
                IsModifiedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string FileName { get; set; }

        public UndoHistory UndoHistory { get; }

        public IndicatorManager IndicatorManager { get; }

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
            _snapshot = new TextSnapshot(this, _language, _snapshot.Text, headerText ?? string.Empty, footerText ?? string.Empty);
        }

        public void LoadFile(string path, Encoding encoding)
        {
            Change(0, _snapshot.Length, File.ReadAllText(path, encoding), null, false, false, false);
            FileName = path;
            UndoHistory.Clear();
            IsModified = false;
        }

        public void SaveFile(string path, LineTerminator lineTerminator)
        {
            SaveFile(path, Encoding.UTF8, lineTerminator);
        }

        public void SaveFile(string path, Encoding encoding, LineTerminator lineTerminator)
        {
            File.WriteAllText(path, _snapshot.GetText(lineTerminator), encoding);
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
        /// With SelectInsertedText, the editors showing the document select the new text.
        /// </summary>
        public void ReplaceText(TextChangeTypes type, TextRange textRange, string text, EditorViewTextChangeOptions options)
        {
            Change(textRange.StartOffset, textRange.Length, text, null, true, options != null && options.SelectInsertedText);
        }

        /// <summary>
        /// Replaces the length of text at the offset; typedText is what the user typed to make the
        /// change, if anything. A change marks the document modified, unless it is a loaded file.
        /// </summary>
        internal void Change(int offset, int length, string text, string typedText, bool keepInUndo, bool selectInserted = false, bool modifies = true)
        {
            string givenText = text ?? string.Empty;
            text = givenText.Replace("\r\n", "\n").Replace('\r', '\n');
            string removed = _snapshot.Text.Substring(offset, length);
            TextChanging?.Invoke(this, new EditorSnapshotChangingEventArgs(new TextChange(givenText)));
            _snapshot = new TextSnapshot(this, _language, _snapshot.Text.Remove(offset, length).Insert(offset, text), _snapshot.HeaderText, _snapshot.FooterText);
            if (keepInUndo)
                UndoHistory.Add(offset, removed, text);
            TextChanged?.Invoke(this, new EditorSnapshotChangedEventArgs(typedText, offset, removed, text, selectInserted));
            IsModified |= modifies;
        }
    }
}
