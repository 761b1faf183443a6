// Stand-in for ActiproSoftware.Text.Lexing.Implementation.MergableLexerBase, the base of a
// programmatic lexer. Tokenize runs it over a whole text in its default state: each call of
// GetNextToken that matches gives the token from where the call began to where it left the
// reader; where nothing matches, one character becomes a token of id 0.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Lexing.Implementation
{
    public abstract class MergableLexerBase : ILexer
    {
        protected ILexicalStateIdProvider LexicalStateIdProviderCore { get; set; }

        protected ITokenIdProvider TokenIdProviderCore { get; set; }

        protected ILexicalState DefaultLexicalStateCore { get; set; }

        public abstract IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions();

        public abstract MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState);

        internal IList<IToken> Tokenize(string text)
        {
            List<IToken> tokens = new List<IToken>();
            TextBufferReader reader = new TextBufferReader(text);
            while (!reader.IsAtEnd)
            {
                int start = reader.Offset;
                MergableLexerResult result = GetNextToken(reader, DefaultLexicalStateCore);
                int id = 0;
                if (result.MatchType == MatchType.NoMatch || reader.Offset <= start)
                    reader.Offset = start + 1;
                else
                    id = result.TokenData.Token;
                tokens.Add(new Token(id, start, reader.Offset, TokenIdProviderCore));
            }
            return tokens;
        }
    }
}
