// Stand-in for DevExpress.XtraEditors.Controls.ButtonPredefines: the kinds of an editor's button.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo
    }
}
