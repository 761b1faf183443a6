// Stand-in for the assembly reference collection class of ActiproSoftware.Text.Languages.DotNet.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using ActiproSoftware.Text.Languages.DotNet.Reflection;

namespace ActiproSoftware.Text.Languages.DotNet
{
    internal class AssemblyReferenceCollection : IAssemblyReferenceCollection
    {
        private readonly List<IAssemblyReference> _references = new List<IAssemblyReference>();

        public IAssemblyReference AddMsCorLib() => Add(typeof(object).Assembly);

        public IAssemblyReference Add(string assemblyName)
        {
#pragma warning disable 618
            Assembly assembly = Assembly.LoadWithPartialName(assemblyName);
#pragma warning restore 618
            return assembly == null ? null : Add(assembly);
        }

        public IAssemblyReference Add(Assembly assembly)
        {
            IAssemblyReference reference = new AssemblyReference(assembly);
            _references.Add(reference);
            return reference;
        }

        public IAssemblyReference AddFrom(string path) => Add(Assembly.LoadFrom(path));

        public bool Remove(IAssemblyReference reference) => _references.Remove(reference);

        public void Clear() => _references.Clear();

        public IEnumerator<IAssemblyReference> GetEnumerator() => _references.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
