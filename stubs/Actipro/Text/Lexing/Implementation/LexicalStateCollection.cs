// Stand-in for ActiproSoftware.Text.Lexing.Implementation.LexicalStateCollection: the lexical
// states of a lexer. The stand-in lexers read in one state, so no state moves into another.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ActiproSoftware.Text.Lexing.Implementation
{
    public class LexicalStateCollection : Collection<ILexicalState>
    {
        public LexicalStateCollection(ILexer lexer)
        {
        }

        public IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() => Enumerable.Empty<ILexicalStateTransition>();
    }
}
