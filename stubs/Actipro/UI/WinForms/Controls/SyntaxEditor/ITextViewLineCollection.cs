// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ITextViewLineCollection: the lines
// a view shows, with the number that show whole.
using System.Collections.Generic;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface ITextViewLineCollection : IList<ITextViewLine>
    {
        int FullyVisibleCount { get; }
    }
}
