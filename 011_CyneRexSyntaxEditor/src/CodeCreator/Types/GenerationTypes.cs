/*
 * Kinds of code generation, with Empty as the default value zero.
 */
namespace CyneRex.SyntaxEditor.CodeCreator.Types {
    public enum GenerationTypes {
        Empty,
        Class,
        Step
    }
}
