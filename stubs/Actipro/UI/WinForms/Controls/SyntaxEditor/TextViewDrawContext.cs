// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.TextViewDrawContext: what a view
// hands to the drawing of an indicator's glyph.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class TextViewDrawContext
    {
    }
}
