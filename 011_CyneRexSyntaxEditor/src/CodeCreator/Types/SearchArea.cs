/*
 * Search scopes, running from the project alone, to the project with opened files, to the full
 * area.
 */
namespace CyneRex.SyntaxEditor.CodeCreator.Types {
    public enum SearchArea {
        OnlyProject,
        ProjectAndAllOpened,
        FullArea
    }
}
