using System.Security.Cryptography;

internal interface IBlockTransform
{
	int GetBlockSize();
	int GetIvSize();
	int EncryptBlock(byte[] buffer, int offset, int count, byte[] output, int outputOffset, RandomNumberGenerator rng);
}
