// Stand-in for the obfuscator's VM interpreter (the other half of HandlerRegistry): the methods it
// runs are bytecode that the repository lacks, so it decodes and runs nothing and says so.
using System;
using System.IO;

internal sealed partial class HandlerRegistry
{
	internal void apf(Stream a, string b, object[] c)
	{
		throw new NotSupportedException("The VM bytecode of method '" + b + "' is not in the repository.");
	}

	internal object aks(Stream a, string b, object[] c)
	{
		throw new NotSupportedException("The VM bytecode of method '" + b + "' is not in the repository.");
	}
}
