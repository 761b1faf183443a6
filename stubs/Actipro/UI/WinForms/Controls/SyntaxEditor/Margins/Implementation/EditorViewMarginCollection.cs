// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation.EditorViewMarginCollection.
using System.Collections.Generic;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation
{
    public class EditorViewMarginCollection : List<IEditorViewMargin>, IEditorViewMarginCollection
    {
    }
}
