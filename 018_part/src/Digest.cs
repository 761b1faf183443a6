// Stand-in for the obfuscator's hash routine behind HmacCalculator: it is not in the repository, so
// every member refuses.
using System;

internal sealed class Digest
{
	internal int nc()
	{
		throw new NotSupportedException();
	}

	internal int na()
	{
		throw new NotSupportedException();
	}

	internal void ng()
	{
		throw new NotSupportedException();
	}

	internal void my(byte[] a, int b, int c)
	{
		throw new NotSupportedException();
	}

	internal int nf(byte[] a, int b)
	{
		throw new NotSupportedException();
	}

	internal Digest nn()
	{
		throw new NotSupportedException();
	}

	internal void no(Digest a)
	{
		throw new NotSupportedException();
	}
}
