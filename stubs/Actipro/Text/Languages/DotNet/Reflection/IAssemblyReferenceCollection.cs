// Stand-in for ActiproSoftware.Text.Languages.DotNet.Reflection.IAssemblyReferenceCollection: the
// references of a project assembly. Add by name loads the assembly of that name (a partial name
// will do) and gives null when none is found; AddFrom loads the file.
using System.Collections.Generic;
using System.Reflection;

namespace ActiproSoftware.Text.Languages.DotNet.Reflection
{
    public interface IAssemblyReferenceCollection : IEnumerable<IAssemblyReference>
    {
        IAssemblyReference AddMsCorLib();

        IAssemblyReference Add(string assemblyName);

        IAssemblyReference Add(Assembly assembly);

        IAssemblyReference AddFrom(string path);

        bool Remove(IAssemblyReference reference);

        void Clear();
    }
}
