// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.IEditorViewMarginCollection:
// the margins a factory made.
using System.Collections.Generic;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins
{
    public interface IEditorViewMarginCollection : IList<IEditorViewMargin>
    {
    }
}
