// Stand-in for ActiproSoftware.Text.Lexing.MergableLexerResult: what one step of a lexer found.
namespace ActiproSoftware.Text.Lexing
{
    public class MergableLexerResult
    {
        public MergableLexerResult(MatchType matchType, ILexicalStateTokenData tokenData)
        {
            MatchType = matchType;
            TokenData = tokenData;
        }

        public MatchType MatchType { get; }

        public ILexicalStateTokenData TokenData { get; }
    }
}
