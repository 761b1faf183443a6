// Stand-in for ActiproSoftware.Text.Lexing.ILexicalState: a state a lexer reads text in.
namespace ActiproSoftware.Text.Lexing
{
    public interface ILexicalState
    {
        int Id { get; }

        string Key { get; }
    }
}
