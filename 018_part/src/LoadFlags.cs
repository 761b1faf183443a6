// Stand-in for the flags that the obfuscator's string decryptor keeps of how it was called.
using System;

[Flags]
internal enum LoadFlags
{
	NoStackTrace = 1,
	OverlayInterop = 2,
	FileOrProcess = 4
}
