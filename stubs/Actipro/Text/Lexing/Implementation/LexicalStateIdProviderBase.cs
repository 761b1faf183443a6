// Stand-in for ActiproSoftware.Text.Lexing.Implementation.LexicalStateIdProviderBase, the base of
// a lexer's lexical state ids.
namespace ActiproSoftware.Text.Lexing.Implementation
{
    public abstract class LexicalStateIdProviderBase : ILexicalStateIdProvider
    {
        public abstract int MinId { get; }

        public abstract int MaxId { get; }

        public abstract bool ContainsId(int id);

        public abstract string GetDescription(int id);

        public abstract string GetKey(int id);
    }
}
