// Stand-in for ActiproSoftware.Text.Lexing.ITokenIdProvider: the token ids of a lexer, with their
// keys and descriptions.
namespace ActiproSoftware.Text.Lexing
{
    public interface ITokenIdProvider
    {
        int MinId { get; }

        int MaxId { get; }

        bool ContainsId(int id);

        string GetDescription(int id);

        string GetKey(int id);
    }
}
