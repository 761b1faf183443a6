// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetProvider:
// the language service that holds the code snippets an editor offers.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CodeSnippetProvider
    {
        public ICodeSnippetFolder RootFolder { get; set; }
    }
}
