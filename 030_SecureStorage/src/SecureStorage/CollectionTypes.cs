/*
 * Encrypts and decrypts files, text and byte buffers with Rijndael in CBC mode, using key and IV
 * pairs built from four strings the constructor loads from the string table. File helpers read the
 * whole file into a MemoryStream and pass it to EncryptStream or DecryptStream, and the text
 * helpers add a UTF-8 step on top of those. The boolean argument picks which stored pair is used,
 * so data only comes back when both directions pick the same pair. Every cipher method catches its
 * own exceptions and returns a one-byte array instead of throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SecureStorage
{
	internal sealed partial class CollectionTypes
	{
		private string HashKey = "";

		private string InitVector = "";

		private string PassKey = "";

		private string AltPassKey = "";

		private static string cachedTail;

		private static bool cachedFlag1;

		private static string cachedTailAlt;

		private static bool cachedFlag2;

		private static string cachedFirstValue;

		private static bool cachedFlag3;

		private static string cachedMachineName;

		private static bool cachedFlag4;

		private static string cachedDiskSerial;

		private static bool cachedFlag5;

		private static string cachedMacAddress2;

		private static bool cachedFlag6;

		private static string cachedIpAddress;

		private static bool cachedFlag7;

		private static string cachedProductId;

		private static bool cachedFlag8;

		private static string cachedProcessorId;

		private static bool cachedFlag9;

		private static string cachedBiosSerial;

		private static bool biosSerialLoaded;

		private static string cachedCombinedKey;

		private static bool cachedFlag11;

		private static string cachedMotherboardSerial;

		private static bool cachedFlag12;

		private static string cachedSerialValue;

		private static bool cachedFlag13;

		private static string cachedMacAddress;

		private static bool cachedFlag14;

		internal void ValidateKeyLength()
		{
			// Entry 488 is appended only when entry 436 is exactly 12 characters long; the
			// combined string stays in this local.
			string key = Strings.StringTable.AiEZN7enS(436);
			if (key.Length == 12)
			{
				key += Strings.StringTable.AiEZN7enS(488);
			}
		}

		/// <summary>
		/// All four pairs are filled here before any method can run, and every cipher method reads
		/// them on each call. The field names do not match their roles: EncryptStream, EncryptBytes
		/// and DecryptStream use HashKey or InitVector as the key and PassKey or AltPassKey as the
		/// IV.
		/// </summary>
		public CollectionTypes()
		{
			HashKey = Strings.StringTable.AiEZN7enS(494);
			PassKey = Strings.StringTable.AiEZN7enS(562);
			InitVector = Strings.StringTable.AiEZN7enS(598);
			AltPassKey = Strings.StringTable.AiEZN7enS(666);
		}

		public byte[] EncryptFile(string path, bool useAlternateKey)
		{
			// FileShare.Read lets other readers keep the file open while it is copied into memory.
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] buffer = new byte[file.Length];
			file.Read(buffer, 0, buffer.Length);
			MemoryStream stream = new MemoryStream();
			stream.Write(buffer, 0, buffer.Length);
			file.Close();
			// The result is the ciphertext, or one zero byte if encryption failed.
			return EncryptStream(stream, useAlternateKey);
		}

		/// <summary>
		/// Uses the alternate pair, matching DecryptFileToText, so text written here can be read
		/// back there.
		/// </summary>
		public void EncryptTextToFile(string text, string path)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			MemoryStream stream = new MemoryStream();
			stream.Write(bytes, 0, bytes.Length);
			byte[] encrypted = EncryptStream(stream, true);
			string directory = Path.GetDirectoryName(path);
			// A bare file name has an empty directory part, so no folder is created for it.
			if (!string.IsNullOrEmpty(directory))
			{
				Directory.CreateDirectory(directory);
			}
			// FileMode.Create truncates an existing file, so the old contents are replaced rather
			// than merged.
			FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
			file.Write(encrypted, 0, encrypted.Length);
			file.Close();
		}

		public string DecryptFileToText(string path)
		{
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
			byte[] buffer = new byte[file.Length];
			file.Read(buffer, 0, buffer.Length);
			file.Close();
			MemoryStream stream = new MemoryStream();
			stream.Write(buffer, 0, buffer.Length);
			// If decryption fails, this byte array is the one-byte fallback, which decodes to a
			// single NUL character.
			byte[] decrypted = DecryptStream(stream, true);
			return Encoding.UTF8.GetString(decrypted, 0, decrypted.Length);
		}

		public byte[] DecryptFileWithKey(string path, byte[] key)
		{
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] buffer = new byte[file.Length];
			file.Read(buffer, 0, buffer.Length);
			file.Close();
			// The whole file and the caller's key are passed on to EncryptBytes, without the
			// stored key strings.
			return EncryptBytes(buffer, key);
		}

		public byte[] EncryptStream(MemoryStream input, bool useAlternateKey)
		{
			try
			{
				// useAlternateKey false selects HashKey with PassKey; true selects InitVector with
				// AltPassKey.
				string key = HashKey;
				string vector = PassKey;
				if (useAlternateKey)
				{
					key = InitVector;
					vector = AltPassKey;
				}
				byte[] keyBytes = new byte[key.Length];
				for (int i = 0; i < key.Length; i++)
				{
					// Each character becomes one byte. A character above 255 makes Convert.ToByte
					// throw, which ends in the catch below.
					keyBytes[i] = Convert.ToByte(key[i]);
				}
				byte[] vectorBytes = new byte[vector.Length];
				for (int i = 0; i < vector.Length; i++)
				{
					vectorBytes[i] = Convert.ToByte(vector[i]);
				}
				SymmetricAlgorithm algorithm = new RijndaelManaged();
				algorithm.Mode = CipherMode.CBC;
				// RijndaelManaged throws here unless the key is 16, 24 or 32 bytes long and the IV
				// matches its 16-byte default block size.
				ICryptoTransform transform = algorithm.CreateEncryptor(keyBytes, vectorBytes);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				byte[] data = input.ToArray();
				cryptoStream.Write(data, 0, data.Length);
				// FlushFinalBlock adds the default PKCS7 padding, so output is always a whole
				// number of 16-byte blocks: 5 input bytes give 16, and 16 give 32.
				cryptoStream.FlushFinalBlock();
				byte[] result = output.ToArray();
				output.Close();
				cryptoStream.Close();
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					// The message joins two table strings, a literal "0" and the full exception
					// text. If the box itself cannot be shown, that error is discarded so the
					// method still returns.
					MessageBox.Show(string.Concat(Strings.StringTable.AiEZN7enS(702), "0", Strings.StringTable.AiEZN7enS(320), ex.ToString()));
				}
				catch
				{
				}
			}
			// Reached only after an exception. Real ciphertext is at least 16 bytes long, so a
			// length of 1 marks failure.
			return new byte[1];
		}

		/// <summary>
		/// The parameters come in data, iv, key order, but CreateEncryptor takes key first, then
		/// iv.
		/// </summary>
		public byte[] EncryptBytesWithKeyAndIv(byte[] data, byte[] iv, byte[] key)
		{
			try
			{
				SymmetricAlgorithm algorithm = new RijndaelManaged();
				algorithm.Mode = CipherMode.CBC;
				ICryptoTransform transform = algorithm.CreateEncryptor(key, iv);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				cryptoStream.Write(data, 0, data.Length);
				cryptoStream.FlushFinalBlock();
				byte[] result = output.ToArray();
				output.Close();
				cryptoStream.Close();
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					MessageBox.Show(string.Concat(Strings.StringTable.AiEZN7enS(702), "0", Strings.StringTable.AiEZN7enS(320), ex.ToString()));
				}
				catch
				{
				}
			}
			return new byte[1];
		}

		/// <summary>
		/// This is the same work as EncryptStream, but it takes a byte array directly instead of
		/// copying it out of a MemoryStream.
		/// </summary>
		public byte[] EncryptBytes(byte[] data, bool useAlternateKey)
		{
			try
			{
				string key = HashKey;
				string vector = PassKey;
				if (useAlternateKey)
				{
					key = InitVector;
					vector = AltPassKey;
				}
				byte[] keyBytes = new byte[key.Length];
				for (int i = 0; i < key.Length; i++)
				{
					keyBytes[i] = Convert.ToByte(key[i]);
				}
				byte[] vectorBytes = new byte[vector.Length];
				for (int i = 0; i < vector.Length; i++)
				{
					vectorBytes[i] = Convert.ToByte(vector[i]);
				}
				SymmetricAlgorithm algorithm = new RijndaelManaged();
				algorithm.Mode = CipherMode.CBC;
				ICryptoTransform transform = algorithm.CreateEncryptor(keyBytes, vectorBytes);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				cryptoStream.Write(data, 0, data.Length);
				cryptoStream.FlushFinalBlock();
				byte[] result = output.ToArray();
				output.Close();
				cryptoStream.Close();
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					MessageBox.Show(string.Concat(Strings.StringTable.AiEZN7enS(702), "0", Strings.StringTable.AiEZN7enS(320), ex.ToString()));
				}
				catch
				{
				}
			}
			return new byte[1];
		}

		/// <summary>
		/// The key comes from the caller; only the IV is chosen from stored strings, PassKey or
		/// AltPassKey.
		/// </summary>
		public byte[] EncryptStreamWithKey(MemoryStream input, byte[] key, bool useAlternateKey)
		{
			try
			{
				string vector = PassKey;
				if (useAlternateKey)
				{
					vector = AltPassKey;
				}
				byte[] vectorBytes = new byte[vector.Length];
				for (int i = 0; i < vector.Length; i++)
				{
					vectorBytes[i] = Convert.ToByte(vector[i]);
				}
				SymmetricAlgorithm algorithm = new RijndaelManaged();
				algorithm.Mode = CipherMode.CBC;
				ICryptoTransform transform = algorithm.CreateEncryptor(key, vectorBytes);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				byte[] data = input.ToArray();
				cryptoStream.Write(data, 0, data.Length);
				cryptoStream.FlushFinalBlock();
				byte[] result = output.ToArray();
				output.Close();
				cryptoStream.Close();
				return result;
			}
			catch (Exception ex)
			{
				try
				{
					MessageBox.Show(string.Concat(Strings.StringTable.AiEZN7enS(702), "0", Strings.StringTable.AiEZN7enS(320), ex.ToString()));
				}
				catch
				{
				}
			}
			return new byte[1];
		}

		/// <summary>
		/// Mirrors EncryptFile, so a file encrypted with one flag value decrypts only with the same
		/// value.
		/// </summary>
		public byte[] DecryptFile(string path, bool useAlternateKey)
		{
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] buffer = new byte[file.Length];
			file.Read(buffer, 0, buffer.Length);
			MemoryStream stream = new MemoryStream();
			stream.Write(buffer, 0, buffer.Length);
			file.Close();
			return DecryptStream(stream, useAlternateKey);
		}

		public byte[] DecryptStream(MemoryStream input, bool useAlternateKey)
		{
			try
			{
				string key = HashKey;
				string vector = PassKey;
				if (useAlternateKey)
				{
					key = InitVector;
					vector = AltPassKey;
				}
				byte[] keyBytes = new byte[key.Length];
				for (int i = 0; i < key.Length; i++)
				{
					keyBytes[i] = Convert.ToByte(key[i]);
				}
				byte[] vectorBytes = new byte[vector.Length];
				for (int i = 0; i < vector.Length; i++)
				{
					vectorBytes[i] = Convert.ToByte(vector[i]);
				}
				SymmetricAlgorithm algorithm = new RijndaelManaged();
				algorithm.Mode = CipherMode.CBC;
				// The decryptor writes into output, and plaintext is collected from that
				// MemoryStream.
				ICryptoTransform transform = algorithm.CreateDecryptor(keyBytes, vectorBytes);
				MemoryStream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
				byte[] data = input.ToArray();
				cryptoStream.Write(data, 0, data.Length);
				// A wrong key, a wrong IV or a length that is not a multiple of 16 makes
				// FlushFinalBlock throw a CryptographicException during padding removal.
				cryptoStream.FlushFinalBlock();
				byte[] result = output.ToArray();
				output.Close();
				cryptoStream.Close();
				return result;
			}
			catch
			{
			}
			// Unlike the encrypt paths, failure here shows no message. A genuine one-byte
			// plaintext also has length 1.
			return new byte[1];
		}
	}
}
