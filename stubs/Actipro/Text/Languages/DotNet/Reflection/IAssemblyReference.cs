// Stand-in for ActiproSoftware.Text.Languages.DotNet.Reflection.IAssemblyReference: an assembly a
// project assembly references.
using System.Reflection;

namespace ActiproSoftware.Text.Languages.DotNet.Reflection
{
    public interface IAssemblyReference
    {
        AssemblyName AssemblyName { get; }
    }
}
