internal abstract class ByteSource2
{
	public abstract byte GetNextByte();
}
