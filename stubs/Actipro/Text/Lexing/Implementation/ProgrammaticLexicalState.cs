// Stand-in for ActiproSoftware.Text.Lexing.Implementation.ProgrammaticLexicalState: a lexical state
// of a lexer written in code.
namespace ActiproSoftware.Text.Lexing.Implementation
{
    public class ProgrammaticLexicalState : ILexicalState
    {
        public ProgrammaticLexicalState(int id, string key)
        {
            Id = id;
            Key = key;
        }

        public int Id { get; }

        public string Key { get; }
    }
}
