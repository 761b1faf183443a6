// Stand-in for the obfuscator's VM loader: the encrypted bytecode that the shipped build embeds is
// not in the repository, so the interpreter it hands out gets an empty stream.
using System.IO;

internal static class ResourceLoader
{
	private static readonly HandlerRegistry registry = new HandlerRegistry();

	internal static HandlerRegistry buk()
	{
		return registry;
	}

	internal static Stream bui()
	{
		return Stream.Null;
	}
}
