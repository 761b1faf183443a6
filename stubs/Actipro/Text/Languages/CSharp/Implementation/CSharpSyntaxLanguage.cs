// Stand-in for ActiproSoftware.Text.Languages.CSharp.Implementation.CSharpSyntaxLanguage, the C#
// language of the .NET Languages Add-on: key "C#", "//" line comments and a text formatter.
using ActiproSoftware.Text.Languages.DotNet.Implementation;

namespace ActiproSoftware.Text.Languages.CSharp.Implementation
{
    public class CSharpSyntaxLanguage : DotNetSyntaxLanguageBase
    {
        public CSharpSyntaxLanguage() : base("C#", "//")
        {
            RegisterService<ITextFormatter>(new CSharpTextFormatter());
        }
    }
}
