// Stand-in for ActiproSoftware.Text.Lexing.ILexicalStateTokenData: the token id a lexer found, and
// the lexical state it found it in.
namespace ActiproSoftware.Text.Lexing
{
    public interface ILexicalStateTokenData
    {
        ILexicalState LexicalState { get; }

        int Token { get; }
    }
}
