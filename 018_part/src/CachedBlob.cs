using System;

internal sealed class CachedBlob
{
	public byte[] Data;
	public int Offset;
	public int Count;
	public DateTime Timestamp;
}
