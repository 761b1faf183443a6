// Stand-in for ActiproSoftware.Text.Lexing.Implementation.LexicalStateTokenData: a token id and
// the lexical state it was found in.
namespace ActiproSoftware.Text.Lexing.Implementation
{
    public class LexicalStateTokenData : ILexicalStateTokenData
    {
        public LexicalStateTokenData(ILexicalState lexicalState, int token)
        {
            LexicalState = lexicalState;
            Token = token;
        }

        public ILexicalState LexicalState { get; }

        public int Token { get; }
    }
}
