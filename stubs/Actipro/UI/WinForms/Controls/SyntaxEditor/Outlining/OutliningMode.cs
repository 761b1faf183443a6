// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.OutliningMode: how a
// document's collapsible regions are made.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining
{
    public enum OutliningMode
    {
        None,
        Manual,
        Automatic
    }
}
