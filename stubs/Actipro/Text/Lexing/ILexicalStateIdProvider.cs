// Stand-in for ActiproSoftware.Text.Lexing.ILexicalStateIdProvider: the lexical state ids of a
// lexer, with their keys and descriptions.
namespace ActiproSoftware.Text.Lexing
{
    public interface ILexicalStateIdProvider
    {
        int MinId { get; }

        int MaxId { get; }

        bool ContainsId(int id);

        string GetDescription(int id);

        string GetKey(int id);
    }
}
