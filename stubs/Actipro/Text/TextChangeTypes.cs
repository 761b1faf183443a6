// Stand-in for ActiproSoftware.Text.TextChangeTypes: what made a change of a document's text.
namespace ActiproSoftware.Text
{
    public enum TextChangeTypes
    {
        Custom,
        Typing,
        Paste,
        Replace,
        Delete,
        CommentLines,
        UncommentLines
    }
}
