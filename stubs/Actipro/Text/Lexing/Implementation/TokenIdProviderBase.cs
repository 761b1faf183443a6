// Stand-in for ActiproSoftware.Text.Lexing.Implementation.TokenIdProviderBase, the base of a
// lexer's token ids.
namespace ActiproSoftware.Text.Lexing.Implementation
{
    public abstract class TokenIdProviderBase : ITokenIdProvider
    {
        public abstract int MinId { get; }

        public abstract int MaxId { get; }

        public abstract bool ContainsId(int id);

        public abstract string GetDescription(int id);

        public abstract string GetKey(int id);
    }
}
