/*
 * Modes an editor can be in, with None as the default value zero.
 */
namespace CyneRex.SyntaxEditor.CodeCreator.Types {
    public enum EditorMode {
        None,
        Edit,
        Execute,
        Debug
    }
}
