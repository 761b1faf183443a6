// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.WordWrapMode: how lines wrap.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public enum WordWrapMode
    {
        None,
        Word,
        Character
    }
}
