// Stand-in for the view class behind ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorView:
// the one view of a stand-in SyntaxEditor. Its edits replace the selection through the document,
// unless the document is read-only; cut, copy and paste go through the WinForms clipboard. Its
// line edits comment, uncomment, indent and outdent the whole lines the selection touches.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class EditorView : IEditorView, ITextViewScroller
    {
        internal EditorView(SyntaxEditor editor)
        {
            SyntaxEditor = editor;
            Selection = new EditorViewSelection(editor);
            Searcher = new EditorViewSearcher(this);
        }

        public SyntaxEditor SyntaxEditor { get; }

        public EditorViewSelection Selection { get; }

        public string SelectedText
        {
            get { return Document.CurrentSnapshot.Text.Substring(Selection.TextRange.StartOffset, Selection.TextRange.Length); }
            set { Document.ReplaceText(TextChangeTypes.Replace, Selection.TextRange, value); }
        }

        public ITextSnapshot CurrentSnapshot => Document.CurrentSnapshot;

        public ITextViewLineCollection VisibleViewLines => new TextViewLineCollection(SyntaxEditor.VisibleLines().Select(line => (ITextViewLine)new TextViewLine(line)), SyntaxEditor.FullyVisibleLineCount);

        public IList<IEditorViewMargin> Margins => SyntaxEditor.Margins.Cast<IEditorViewMargin>().ToList();

        public ITextViewScroller Scroller => this;

        public EditorViewSearcher Searcher { get; }

        IEditorViewSearcher IEditorView.Searcher => Searcher;

        public EditorSearchOptions HighlightedResultSearchOptions { get; set; }

        public IntelliPromptManager IntelliPrompt => SyntaxEditor.IntelliPrompt;

        public int DefaultLineHeight => SyntaxEditor.LineHeight;

        private IEditorDocument Document => SyntaxEditor.Document;

        private TextSnapshot Snapshot => (TextSnapshot)Document.CurrentSnapshot;

        public ITextSnapshotReader GetReader() => new TextSnapshotReader(Snapshot, Selection.CaretOffset);

        public ITextViewLine GetViewLine(int y, LocationToPositionAlgorithm algorithm)
        {
            int line = SyntaxEditor.LineAt(y);
            return y < SyntaxEditor.LineTop(line) + SyntaxEditor.LineHeight ? new TextViewLine(line) : null;
        }

        public TextPosition LocationToPosition(Point location) => Snapshot.PositionAt(SyntaxEditor.OffsetAt(location));

        public TextPosition LocationToPosition(Point location, LocationToPositionAlgorithm algorithm) => LocationToPosition(location);

        public int PositionToOffset(TextPosition position) => Snapshot.OffsetOf(position);

        public TextPosition OffsetToPosition(int offset) => Snapshot.PositionAt(offset);

        public Point TransformToTextArea(Point location) => location;

        public void ScrollTo(TextViewScrollState scrollState) => SyntaxEditor.ScrollToLine(scrollState.VerticalAnchorPosition.Line, scrollState.VerticalAnchorPlacement);

        public void ScrollToCaret() => SyntaxEditor.ScrollToCaret();

        public void ScrollToDocumentEnd() => SyntaxEditor.ScrollToDocumentEnd();

        public void ScrollIntoView(TextPosition position)
        {
            int line = Math.Max(0, Math.Min(Snapshot.LineCount - 1, position.Line));
            IList<ITextViewLine> lines = VisibleViewLines;
            if (lines.Count == 0 || line < lines[0].StartPosition.Line)
                SyntaxEditor.ScrollToLine(line, TextViewVerticalAnchorPlacement.Top);
            else if (line >= lines[0].StartPosition.Line + SyntaxEditor.FullyVisibleLineCount)
                SyntaxEditor.ScrollToLine(line, TextViewVerticalAnchorPlacement.Bottom);
        }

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

        public void DeleteSelectedText(TextChangeTypes type) => Replace(Selection.TextRange, string.Empty, null);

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

        /// <summary>
        /// Puts each whole line the selection touches through the edit, as one change, and selects
        /// the lines; a selection ending at the start of a line leaves that line out.
        /// </summary>
        internal void EditLines(Func<string, string> edit)
        {
            TextSnapshot snapshot = Snapshot;
            TextRange range = Selection.TextRange;
            int first = snapshot.LineOf(range.StartOffset), last = snapshot.LineOf(range.EndOffset);
            if (last > first && range.EndOffset == snapshot.LineStart(last))
                last--;
            int start = snapshot.LineStart(first), end = snapshot.LineEnd(last);
            string text = string.Join("\n", snapshot.Text.Substring(start, end - start).Split('\n').Select(edit));
            if (Document.IsReadOnly)
                return;
            ((EditorDocument)Document).Change(start, end - start, text, null, true);
            Selection.Select(start, start + text.Length);
        }

        private void Replace(TextRange range, string text, string typedText)
        {
            if (Document.IsReadOnly || range.Length == 0 && text.Length == 0)
                return;
            ((EditorDocument)Document).Change(range.StartOffset, range.Length, text, typedText, true);
        }
    }
}
