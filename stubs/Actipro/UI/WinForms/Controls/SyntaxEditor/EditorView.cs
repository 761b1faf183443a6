// Stand-in for the view class behind ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorView:
// the one view of a stand-in SyntaxEditor. Its edits replace the selection through the document,
// unless the document is read-only; cut, copy and paste go through the WinForms clipboard.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class EditorView : IEditorView, ITextViewScroller
    {
        internal EditorView(SyntaxEditor editor)
        {
            SyntaxEditor = editor;
            Selection = new EditorViewSelection(editor);
        }

        public SyntaxEditor SyntaxEditor { get; }

        public EditorViewSelection Selection { get; }

        public string SelectedText
        {
            get { return Document.CurrentSnapshot.Text.Substring(Selection.TextRange.StartOffset, Selection.TextRange.Length); }
            set { Document.ReplaceText(TextChangeTypes.Replace, Selection.TextRange, value); }
        }

        public IList<ITextViewLine> VisibleViewLines => SyntaxEditor.VisibleLines().Select(line => (ITextViewLine)new TextViewLine(line)).ToList();

        public IList<IEditorViewMargin> Margins { get; } = new List<IEditorViewMargin>();

        public ITextViewScroller Scroller => this;

        private IEditorDocument Document => SyntaxEditor.Document;

        public ITextSnapshotReader GetReader() => new TextSnapshotReader((TextSnapshot)Document.CurrentSnapshot, Selection.CaretOffset);

        public void ScrollToCaret() => SyntaxEditor.ScrollToCaret();

        public void CutToClipboard()
        {
            if (Selection.IsZeroLength)
                return;
            CopyToClipboard();
            Replace(Selection.TextRange, string.Empty, null);
        }

        public void CopyToClipboard()
        {
            if (!Selection.IsZeroLength)
                Clipboard.SetText(SelectedText);
        }

        public void PasteFromClipboard()
        {
            if (Clipboard.ContainsText())
                Replace(Selection.TextRange, Clipboard.GetText(), null);
        }

        public void ExecuteEditAction(IEditAction action) => action.Execute(this);

        internal void Type(string text) => Replace(Selection.TextRange, text, text);

        /// <summary>
        /// Deletes the selection, or else the character before (backward) or after the caret.
        /// </summary>
        internal void Delete(bool backward)
        {
            TextRange range = Selection.TextRange;
            if (range.Length == 0)
                range = backward ? new TextRange(Math.Max(0, range.StartOffset - 1), range.StartOffset) : new TextRange(range.StartOffset, Math.Min(Document.CurrentSnapshot.Length, range.StartOffset + 1));
            Replace(range, string.Empty, null);
        }

        private void Replace(TextRange range, string text, string typedText)
        {
            if (Document.IsReadOnly || range.Length == 0 && text.Length == 0)
                return;
            ((EditorDocument)Document).Change(range.StartOffset, range.Length, text, typedText, true);
        }
    }
}
