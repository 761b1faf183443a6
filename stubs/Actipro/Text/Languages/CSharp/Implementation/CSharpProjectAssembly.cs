// Stand-in for ActiproSoftware.Text.Languages.CSharp.Implementation.CSharpProjectAssembly: a C#
// project assembly, with its references and source code.
using ActiproSoftware.Text.Languages.DotNet;
using ActiproSoftware.Text.Languages.DotNet.Reflection;

namespace ActiproSoftware.Text.Languages.CSharp.Implementation
{
    public class CSharpProjectAssembly : IProjectAssembly
    {
        public CSharpProjectAssembly(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IAssemblyReferenceCollection AssemblyReferences { get; } = new AssemblyReferenceCollection();

        public ISourceFileCollection SourceFiles { get; } = new SourceFileCollection();
    }
}
