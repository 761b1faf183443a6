// Stand-in for ActiproSoftware.Text.Lexing.ILexicalStateTransition: a move of a lexer from one
// lexical state into another.
namespace ActiproSoftware.Text.Lexing
{
    public interface ILexicalStateTransition
    {
    }
}
