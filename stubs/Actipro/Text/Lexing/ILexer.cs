// Stand-in for ActiproSoftware.Text.Lexing.ILexer: the lexer service of a language, which splits
// text into tokens.
namespace ActiproSoftware.Text.Lexing
{
    public interface ILexer
    {
    }
}
