// Stand-in for the assembly reference class of ActiproSoftware.Text.Languages.DotNet.
using System.Reflection;
using ActiproSoftware.Text.Languages.DotNet.Reflection;

namespace ActiproSoftware.Text.Languages.DotNet
{
    internal class AssemblyReference : IAssemblyReference
    {
        internal AssemblyReference(Assembly assembly)
        {
            AssemblyName = assembly.GetName();
        }

        public AssemblyName AssemblyName { get; }
    }
}
