// Stand-in for ActiproSoftware.Text.LineTerminator: how line endings are written out.
namespace ActiproSoftware.Text
{
    public enum LineTerminator
    {
        CarriageReturnNewline,
        Newline
    }
}
