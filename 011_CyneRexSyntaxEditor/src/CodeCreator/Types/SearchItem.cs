/*
 * Search targets, meaning the whole project, all opened files or the current file, with AllProject
 * as the default.
 */
namespace CyneRex.SyntaxEditor.CodeCreator.Types {
    public enum SearchItem {
        AllProject,
        AllOpennedFiles,
        CurrentFile

    }
}
