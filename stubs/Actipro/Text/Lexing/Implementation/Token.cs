// Stand-in for the token class of ActiproSoftware.Text.Lexing.Implementation: a token whose key is
// its id's key in the lexer's token id provider.
namespace ActiproSoftware.Text.Lexing.Implementation
{
    internal class Token : IToken
    {
        private readonly ITokenIdProvider _tokenIdProvider;

        internal Token(int id, int startOffset, int endOffset, ITokenIdProvider tokenIdProvider)
        {
            Id = id;
            StartOffset = startOffset;
            EndOffset = endOffset;
            _tokenIdProvider = tokenIdProvider;
        }

        public int Id { get; }

        public string Key => _tokenIdProvider?.GetKey(Id);

        public int StartOffset { get; }

        public int EndOffset { get; }

        public int Length => EndOffset - StartOffset;
    }
}
