// Stand-in for the hit test result class of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class HitTestResult : IHitTestResult
    {
        internal HitTestResult(HitTestResultType type, IEditorViewMargin viewMargin, int offset, TextPosition position)
        {
            Type = type;
            ViewMargin = viewMargin;
            Offset = offset;
            Position = position;
        }

        public HitTestResultType Type { get; }

        public IEditorViewMargin ViewMargin { get; }

        public int Offset { get; }

        public TextPosition Position { get; }
    }
}
