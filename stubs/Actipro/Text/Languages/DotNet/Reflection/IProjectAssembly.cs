// Stand-in for ActiproSoftware.Text.Languages.DotNet.Reflection.IProjectAssembly: the assembly a
// .NET language's documents belong to, with the assemblies it references and its source code.
namespace ActiproSoftware.Text.Languages.DotNet.Reflection
{
    public interface IProjectAssembly
    {
        string Name { get; }

        IAssemblyReferenceCollection AssemblyReferences { get; }

        ISourceFileCollection SourceFiles { get; }
    }
}
