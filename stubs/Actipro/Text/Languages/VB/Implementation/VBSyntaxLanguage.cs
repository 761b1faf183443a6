// Stand-in for ActiproSoftware.Text.Languages.VB.Implementation.VBSyntaxLanguage, the Visual Basic
// language of the .NET Languages Add-on: key "VB" and "'" line comments.
using ActiproSoftware.Text.Languages.DotNet.Implementation;

namespace ActiproSoftware.Text.Languages.VB.Implementation
{
    public class VBSyntaxLanguage : DotNetSyntaxLanguageBase
    {
        public VBSyntaxLanguage() : base("VB", "'")
        {
        }
    }
}
