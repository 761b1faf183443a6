// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IIndicatorTag: the tag of an
// indicator, such as a breakpoint or a marked range.
using ActiproSoftware.Text.Tagging;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface IIndicatorTag : ITag
    {
    }
}
