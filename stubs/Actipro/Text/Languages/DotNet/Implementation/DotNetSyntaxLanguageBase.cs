// Stand-in for ActiproSoftware.Text.Languages.DotNet.Implementation.DotNetSyntaxLanguageBase, the
// base of the .NET languages of the .NET Languages Add-on. The stand-in has no lexer, parser or
// IntelliPrompt: its text is plain, its lines are commented with the language's delimiter, and a
// registered project assembly is kept as a service.
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Languages.DotNet.Reflection;

namespace ActiproSoftware.Text.Languages.DotNet.Implementation
{
    public abstract class DotNetSyntaxLanguageBase : SyntaxLanguage
    {
        protected DotNetSyntaxLanguageBase(string key, string lineCommentDelimiter) : base(key)
        {
            RegisterService(new LineCommenter(lineCommentDelimiter));
        }

        public void RegisterProjectAssembly(IProjectAssembly projectAssembly)
        {
            RegisterService(projectAssembly);
        }
    }
}
