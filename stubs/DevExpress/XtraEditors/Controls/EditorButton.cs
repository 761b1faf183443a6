// Stand-in for DevExpress.XtraEditors.Controls.EditorButton: a button of an editor; the stand-in
// grid edits nothing, so it is kept only.
namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }
}
