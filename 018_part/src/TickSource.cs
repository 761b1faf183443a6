// Stand-in for the obfuscator's tick source, which its string decryptor mixes into the key.
using System;

internal static class TickSource
{
	internal static long GetTicks()
	{
		return DateTime.UtcNow.Ticks;
	}
}
