// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetFolder:
// a named folder of code snippets.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt
{
    public interface ICodeSnippetFolder
    {
        string Name { get; }
    }
}
