using System.Reflection;

internal static partial class AssemblyResolver
{
	private sealed partial class AssemblyEntry
	{
		internal Assembly cbn()
		{
			if (assembly == null)
			{
				lock (this)
				{
					if (assembly == null)
					{
						assembly = LoadAssembly(assemblyName);
					}
				}
			}
			return assembly;
		}
	}
}
