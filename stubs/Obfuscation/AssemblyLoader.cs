// Stand-in for the obfuscator's loader of embedded assemblies: no assembly is embedded here and
// none is decoded, so it finds none and the caller falls back to Assembly.Load.
using System.Reflection;

public static class AssemblyLoader
{
    public static Assembly LoadAssembly(string name)
    {
        return null;
    }
}
