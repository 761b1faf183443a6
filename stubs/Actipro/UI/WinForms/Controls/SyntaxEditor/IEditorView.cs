// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorView: the view of a
// SyntaxEditor's document, with its selection and the edits the user makes through it.
using System.Collections.Generic;
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IEditorView
    {
        SyntaxEditor SyntaxEditor { get; }

        EditorViewSelection Selection { get; }

        string SelectedText { get; set; }

        IList<ITextViewLine> VisibleViewLines { get; }

        IList<IEditorViewMargin> Margins { get; }

        ITextViewScroller Scroller { get; }

        ITextSnapshotReader GetReader();

        void CutToClipboard();

        void CopyToClipboard();

        void PasteFromClipboard();

        void ExecuteEditAction(IEditAction action);
    }
}
