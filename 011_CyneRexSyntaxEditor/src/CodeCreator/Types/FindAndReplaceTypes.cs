/*
 * Kinds of find-and-replace action, visible only inside this assembly.
 */
namespace CyneRex.SyntaxEditor.CodeCreator.Types {
    internal enum FindAndReplaceTypes {
        Find,
        Replace,
        ReplaceAll
    }
}
