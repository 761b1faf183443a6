// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SelectionModes: a selection of a
// stream of text or of a block of columns; the stand-in selects streams only.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public enum SelectionModes
    {
        ContinuousStream,
        Block
    }
}
