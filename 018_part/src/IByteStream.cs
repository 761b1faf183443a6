using System;

internal interface IByteStream : IDisposable
{
	int GetLength();
	void ReadByte(int position, out byte value);
	void ExchangeByte(int position, ref byte value);
	void Close();
	IByteStream Clone();
}
