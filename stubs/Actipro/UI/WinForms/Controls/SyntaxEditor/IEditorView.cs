// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorView: the view of a
// SyntaxEditor's document, with its selection, scrolling, searching and the edits the user makes
// through it. Its points are the editor's client coordinates.
using System.Collections.Generic;
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditorView
    {
        SyntaxEditor SyntaxEditor { get; }

        EditorViewSelection Selection { get; }

        string SelectedText { get; set; }

        ITextSnapshot CurrentSnapshot { get; }

        ITextViewLineCollection VisibleViewLines { get; }

        IList<IEditorViewMargin> Margins { get; }

        ITextViewScroller Scroller { get; }

        IEditorViewSearcher Searcher { get; }

        /// <summary>
        /// The search whose matches the editor highlights, when IsSearchResultHighlightingEnabled.
        /// </summary>
        EditorSearchOptions HighlightedResultSearchOptions { get; set; }

        IntelliPromptManager IntelliPrompt { get; }

        int DefaultLineHeight { get; }

        ITextSnapshotReader GetReader();

        /// <summary>
        /// The line at the height, or null below the last line.
        /// </summary>
        ITextViewLine GetViewLine(int y, LocationToPositionAlgorithm algorithm);

        TextPosition LocationToPosition(Point location);

        TextPosition LocationToPosition(Point location, LocationToPositionAlgorithm algorithm);

        int PositionToOffset(TextPosition position);

        TextPosition OffsetToPosition(int offset);

        /// <summary>
        /// The point in the coordinates of the text area, which are the editor's here.
        /// </summary>
        Point TransformToTextArea(Point location);

        void CutToClipboard();

        void CopyToClipboard();

        void PasteFromClipboard();

        void DeleteSelectedText(TextChangeTypes type);

        void ExecuteEditAction(IEditAction action);
    }
}
