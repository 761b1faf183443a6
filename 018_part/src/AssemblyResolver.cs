using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

internal static partial class AssemblyResolver
{
	private static readonly Assembly ownAssembly;
	private static volatile Dictionary<string, AssemblyEntry> entries;

	static AssemblyResolver()
	{
		ownAssembly = typeof(AssemblyResolver).Assembly;
	}

	[ThreadStatic] private static bool resolving;

	internal static void Register()
	{
		AppDomain.CurrentDomain.ResourceResolve +=
           new ResolveEventHandler(OnResourceResolve);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Assembly OnResourceResolve(object a, ResolveEventArgs b)
	{
		if (b.RequestingAssembly != ownAssembly)
			return null;
		else if (resolving) return null;
		else
			return ResolveAssembly(b.Name);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Assembly ResolveAssembly(string a)
	{
		resolving = true;
		try
		{
			EnsureEntries();
			return entries.TryGetValue(a, out AssemblyEntry b) ? b.cbn() : null;
		}
		finally
		{
			resolving = false;
		}
	}

	private static void EnsureEntries()
	{
		if (entries == null)
		{
			lock (ownAssembly)
			{
				if (entries == null)
				{
					string map = ResourceStrings.GetString(-1360130285);
					Dictionary<string, AssemblyEntry> result = new Dictionary<string, AssemblyEntry>(3, StringComparer.Ordinal);
					string[] groups = map.Split(':');
					for (int index = 0; index < groups.Length; index++)
					{
						string a = groups[index];
						string[] names = a.Split('|');
						AssemblyEntry loader = new AssemblyEntry(names[0]);
						for (int i = 1; i < names.Length; i++)
						{
							string name = names[i];
							result.Add(name, loader);
						}
					}
					entries = result;
				}
			}
		}
	}

	private sealed partial class AssemblyEntry
	{
		private readonly string assemblyName;
		private volatile Assembly assembly;

		internal AssemblyEntry(string a)
		{
			assemblyName = a;
		}

		private static Assembly LoadAssembly(string a)
		{
			return AssemblyLocator.bot(a) ?? Assembly.Load(a);
		}
	}
}
