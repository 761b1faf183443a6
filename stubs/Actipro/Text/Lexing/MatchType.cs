// Stand-in for ActiproSoftware.Text.Lexing.MatchType: whether a lexer matched a token.
namespace ActiproSoftware.Text.Lexing
{
    public enum MatchType
    {
        NoMatch,
        ExactMatch
    }
}
