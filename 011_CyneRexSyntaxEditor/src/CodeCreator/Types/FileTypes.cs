/*
 * File kinds for C#, PHP and text plus noneFile, and the default value is csFile, not noneFile.
 */
namespace CyneRex.SyntaxEditor.CodeCreator.Types {
    public enum FileTypes {
        csFile,
        phpFile,
        txtFile,
        noneFile
    }
}
