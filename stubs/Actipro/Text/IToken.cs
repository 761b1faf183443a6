// Stand-in for ActiproSoftware.Text.IToken: a piece of text with the id and key a lexer gave it.
namespace ActiproSoftware.Text
{
    public interface IToken
    {
        int Id { get; }

        string Key { get; }

        int StartOffset { get; }

        int EndOffset { get; }

        int Length { get; }
    }
}
