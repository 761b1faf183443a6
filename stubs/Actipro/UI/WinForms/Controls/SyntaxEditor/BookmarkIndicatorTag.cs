// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.BookmarkIndicatorTag: a bookmark,
// drawn as a small blue box in the indicator margin; a disabled one is passed over.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class BookmarkIndicatorTag : IIndicatorTag
    {
        public bool IsEnabled { get; set; } = true;
    }
}
