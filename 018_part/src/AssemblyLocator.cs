// Stand-in for the obfuscator's loader of embedded assemblies: none is embedded here and none is
// decoded, so it finds none and the caller falls back to Assembly.Load.
using System.Reflection;

internal static class AssemblyLocator
{
	internal static Assembly bot(string a)
	{
		return null;
	}
}
