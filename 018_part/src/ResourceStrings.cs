/*
 * Looks up strings by integer id in an encoded manifest resource of the executing assembly and
 * caches each result. The static constructor inspects the call stack to set flags and to add a
 * seed to seedAccumulator. The first LoadString call opens the resource and reads its header. It
 * mixes that seed with TickSource ticks and a Seeds.SeedSource sequence into streamKey, then
 * zeroes seedAccumulator. Each lookup turns the id and streamKey into a stream position, reads an
 * entry key and a length-and-flags word, then unmasks, optionally decompresses and decodes the
 * payload.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static partial class ResourceStrings
{
	/// <summary>
	/// NoInlining keeps this method in its own stack frame, so the fixed frame offsets used below
	/// land on the intended caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static ResourceStrings()
	{
		int baseKey = 578168817;
		int salt = 692270261 - baseKey;
		cache = new ConcurrentDictionary<int, string>();
		int depth = 2;
		StackTrace trace = new StackTrace(depth, false);
		depth -= 2;
		StackFrame frame = trace.GetFrame(depth);
		int frameIndex = depth;
		// A trace that skips two frames can come back empty, so the code falls back to a full
		// trace and takes frame 1.
		if (frame == null)
		{
			trace = new StackTrace();
			frameIndex = 1;
			frame = trace.GetFrame(frameIndex);
		}
		int seed = -~-~~-(-~~(-1344915340 + baseKey + salt)) ^ -~~-(-~~-~-~(234804943 - baseKey ^ salt));
		MethodBase methodBase = ((frame != null) ? frame.GetMethod() : null);
		if (frame != null)
		{
			seed ^= ~-(-~~-~-~((baseKey ^ -1005660984) + salt));
		}
		Type type = ((methodBase != null) ? methodBase.DeclaringType : null);
		// The caller's declaring type picks a flag and a seed change: RuntimeMethodHandle sets
		// NoStackTrace, a null type defers to IsTrustedCaller, and any other type sets
		// OverlayInterop.
		if (type == typeof(RuntimeMethodHandle))
		{
			flags |= LoadFlags.NoStackTrace;
			seed ^= -464066566 + baseKey - salt + depth;
		}
		else if (type == null)
		{
			if (IsTrustedCaller(trace, frameIndex))
			{
				flags = LoadFlags.OverlayInterop | flags;
				seed ^= -~~-~-~-(-~~(464049871 - baseKey ^ salt)) - depth;
			}
			else
			{
				flags |= LoadFlags.FileOrProcess;
				seed ^= ~-~-(-~~-~-~((-616282765 ^ baseKey) + salt));
			}
		}
		else
		{
			seed ^= -~~-~-~-~-~(464049869 - baseKey ^ salt) - depth;
			flags |= LoadFlags.OverlayInterop;
		}
		// The seed is added rather than assigned, and LoadString reads seedAccumulator only while
		// it initialises the reader.
		seedAccumulator = seed + seedAccumulator;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string GetString(int a)
	{
		if (cache.TryGetValue(a, out var value))
		{
			return value;
		}
		return LoadString(a, true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string LoadString(int a, bool intern)
	{
		int baseKey = 2028029111;
		int salt = -1326305233 ^ baseKey;
		int key;
		int entryLength;
		int entryFlags;
		int expectedState;
		int currentState;
		int stateOffset;
		byte[] payload;
		byte[] entryKey;
		byte[] tokenKey;
		bool redirected = false;
		while (true)
		{
			string cached;
			if (redirected && cache.TryGetValue(a, out cached))
			{
				return cached;
			}
			// The lock serialises use of the shared reader, because each lookup moves the stream
			// Position before it reads.
			lock (cache)
			{
				if (reader == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					state = state | baseKey + -1088169677 + salt;
					// The resource name is built character by character from bytes of computed
					// integers, taken in a different byte order for each integer.
					StringBuilder nameBuilder = new StringBuilder();
					int chunk = -1875376987 - baseKey - salt;
					nameBuilder.Append((char)(byte)chunk).Append((char)(byte)(chunk >> 8)).Append((char)(byte)(chunk >> 24))
						.Append((char)(byte)(chunk >> 16));
					chunk = 123847435 + baseKey ^ salt;
					nameBuilder.Append((char)(byte)(chunk >> 8)).Append((char)(byte)chunk).Append((char)(byte)(chunk >> 24))
						.Append((char)(byte)(chunk >> 16));
					chunk = 169682550 - baseKey + salt;
					nameBuilder.Append((char)(byte)(chunk >> 16)).Append((char)(byte)(chunk >> 8)).Append((char)(byte)(chunk >> 24))
						.Append((char)(byte)chunk);
					Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(nameBuilder.ToString());
					// The same stack inspection as the static constructor feeds the state field,
					// which later decides the marker return, the token layer and the final check.
					int depth = 2;
					StackTrace trace = new StackTrace(depth, false);
					state ^= 1328695591 + baseKey - salt | depth;
					depth -= 2;
					StackFrame frame = trace.GetFrame(depth);
					int frameIndex = depth;
					if (frame == null)
					{
						trace = new StackTrace();
						frameIndex = 1;
						frame = trace.GetFrame(frameIndex);
					}
					MethodBase methodBase = ((frame != null) ? frame.GetMethod() : null);
					state ^= depth + ((1326305119 ^ baseKey) + salt);
					Type type = ((methodBase != null) ? methodBase.DeclaringType : null);
					if (frame == null)
					{
						state ^= 1328473972 + baseKey ^ salt;
					}
					bool flag = type == typeof(RuntimeMethodHandle);
					state ^= (baseKey ^ 1326303423) + salt;
					if (!flag)
					{
						flag = type == null;
						if (flag)
						{
							if (IsTrustedCaller(trace, frameIndex))
							{
								flag = false;
							}
							else
							{
								state ^= 1328908404 + baseKey - salt;
							}
						}
					}
					if (flag == (trace != null))
					{
						state = 32 ^ state;
					}
					state ^= (baseKey ^ 1326309497) + salt | 1 + depth;
					reader = new BinaryStreamReader(manifestResourceStream);
					// A decoded header length of zero means that each entry carries its own key,
					// with a fixed length stored in keyLength. Otherwise a single shared key is
					// read for all entries.
					short headerLength = (short)(reader.ReadInt16() ^ (short)~-(-~~-~-~(1089754466 - baseKey ^ salt)));
					if (headerLength == 0)
					{
						keyLength = (short)(reader.ReadInt16() ^ (short)(-~~-~-(-~-~~((baseKey ^ -1326271082) - salt))));
					}
					else
					{
						sharedKey = reader.ReadBytes(headerLength);
					}
					publicKeyToken = GetPublicKeyToken(GetAssemblyName(executingAssembly));
					key = seedAccumulator;
					seedAccumulator = 0;
					long ticks = TickSource.GetTicks();
					key ^= (int)(uint)ticks;
					key ^= 653326512 - baseKey ^ salt;
					key ^= baseKey + -632981784 + salt;
					int sequenceValue = key ^ (-591115498 ^ baseKey) - salt;
					int offset = -1089779930 + baseKey + salt;
					// Each value from the sequence is folded into sequenceValue and offset, and
					// the sequence is reset in finally even if enumeration throws.
					IValueProvider<int> sequence = ((ISequence<int>)new Seeds.SeedSource(-1328689123 - baseKey | salt) { Seed = sequenceValue }).GetEnumerator();
					try
					{
						while (sequence.IsReady())
						{
							int item = sequence.GetValue();
							sequenceValue ^= item - offset;
							offset -= sequenceValue + 3 >> 8;
						}
					}
					finally
					{
						if (sequence != null)
						{
							sequence.Reset();
						}
					}
					key ^= baseKey + -1089064989 + salt + ~-(-~~-~-~((baseKey ^ -1326303276) - salt));
					int product = sequenceValue * ((1326310562 ^ baseKey) + salt) % (1117093420 - baseKey ^ salt);
					key ^= ~-~-(-~-~~-~(1605942805 - baseKey ^ salt));
					key = product + key;
					// streamKey is stored so that later calls, which skip initialisation, reuse it
					// in the else branch.
					streamKey = key;
					state = state & (-1594740547 ^ baseKey) - salt ^ -1089773259 + baseKey + salt;
					if (((int)flags & -~-~-~-~~-~(-1328689119 - baseKey ^ salt)) == 0)
					{
						state = (-1326095131 ^ baseKey) - salt;
					}
				}
				else
				{
					key = streamKey;
				}
				// When state holds this value, a fixed three-character marker is returned in place
				// of any resource data.
				if (state == (baseKey + 1328716395 ^ salt))
				{
					char[] marker = new char[3];
					marker[0] = (char)((baseKey ^ -1326305209) - salt);
					marker[1] = '0';
					marker[2] = (char)(-1089779959 + baseKey + salt);
					return new string(marker);
				}
				// The id is XORed with constants and the key to give the absolute stream offset of
				// the entry.
				int position = a ^ (-1996219441 - baseKey ^ salt) ^ key;
				position ^= (baseKey ^ -611165415) + salt;
				reader.GetStream().Position = position;
				if (sharedKey != null)
				{
					entryKey = sharedKey;
				}
				else
				{
					// When keyLength is -1, each entry stores its own key length, masked with
					// constants and the position.
					short length = ((keyLength == -1) ? ((short)(reader.ReadInt16() ^ (1328683749 + baseKey ^ salt) ^ position)) : keyLength);
					if (length == 0)
					{
						entryKey = null;
					}
					else
					{
						entryKey = reader.ReadBytes(length);
						for (int i = 0; i != entryKey.Length; i++)
						{
							// Key byte i is XORed with byte i mod 4 of streamKey: (3 & i) << 3
							// gives shifts of 0, 8, 16 and 24, so i = 5 uses shift 8.
							entryKey[i] ^= (byte)(streamKey >> ((3 & i) << 3));
						}
					}
				}
				entryLength = reader.ReadInt32() ^ position ^ ~-~-(-~~-~(1131331562 - baseKey - salt)) ^ key;
				// This length value marks a redirect: the next four bytes, ordered 1, 3, 0, 2 from
				// high to low, XORed with a negated key-derived value, give the id to load
				// instead.
				if (entryLength == (baseKey ^ 1326305233 | salt))
				{
					byte[] target = reader.ReadBytes(4);
					a = baseKey + -1131331565 + salt ^ key;
					a = (target[2] | target[3] << 16 | target[0] << 8 | target[1] << 24) ^ -a;
					redirected = true;
					continue;
				}
				// The expected and current states are captured inside the lock so that the checks
				// after it compare one consistent snapshot.
				expectedState = 1091387861 - baseKey - salt;
				currentState = state;
				stateOffset = currentState - 12;
				entryFlags = entryLength;
				// entryFlags keeps the full word for the flag bits, and entryLength keeps only the
				// masked low bits.
				entryLength &= baseKey ^ -1089613872 ^ salt;
				payload = reader.ReadBytes(entryLength);
				tokenKey = publicKeyToken;
			}
			// Decoding after the break runs outside the lock and uses only the locals copied
			// above.
			break;
		}
		bool isAscii = (entryFlags & -818794527 + baseKey - salt) != 0;
		bool isCompressed = (entryFlags & (16038223 - baseKey ^ salt)) != 0;
		bool skipCache = (entryFlags & (789434335 ^ baseKey) + salt) != 0;
		byte[] data = payload;
		byte[] keyBytes = entryKey;
		byte seedByte = keyBytes[1];
		int dataLength = data.Length;
		// The addition binds tighter than XOR: with dataLength 5 and seedByte 0, previous starts
		// at 16 ^ 7 = 23.
		byte previous = (byte)(11 + dataLength ^ seedByte + 7);
		uint generator = (keyBytes[0] | (uint)keyBytes[2] << 8) + ((uint)previous << 3);
		ushort pad = 0;
		for (int i = 0; i < dataLength; i++)
		{
			// On each even index a linear congruential step produces 16 bits, whose low byte
			// serves this index and whose high byte serves the next.
			if ((i & 1) == 0)
			{
				generator = generator * (uint)(1089567772 - baseKey ^ salt) + (uint)((baseKey ^ -1327802388) - salt);
				pad = (ushort)(generator >> 16);
			}
			byte padByte = (byte)pad;
			pad >>= 8;
			byte current = data[i];
			// Each output byte mixes the pad byte, seedByte and 3 plus the previous ciphertext
			// byte, so each step depends on the encoded stream, not on the decoded one.
			data[i] = (byte)(seedByte ^ current ^ 3 + previous ^ padByte);
			previous = current;
		}
		if ((tokenKey != null) == (expectedState == currentState))
		{
			for (int i = 0; i < entryLength; i++)
			{
				byte tokenByte = tokenKey[7 & i];
				// Each token byte (index i mod 8) is rotated left by 3 bits: 0x81 becomes 0x0C.
				tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
				data[i] = (byte)(data[i] ^ tokenByte);
			}
		}
		int textLength;
		byte[] text;
		if (!isCompressed)
		{
			textLength = entryLength;
			text = data;
		}
		else
		{
			// Compressed data starts with a four-byte output length, ordered 1, 0, 3, 2 from high
			// to low, and the compressed stream follows it.
			textLength = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
			text = new byte[textLength];
			Decompress(data, 4, text);
		}
		string value;
		// The ASCII flag gives one byte per character. Otherwise byte pairs are read low byte
		// first as UTF-16 code units.
		if (isAscii && stateOffset == expectedState - 12)
		{
			char[] chars = new char[textLength];
			for (int i = 0; i < textLength; i++)
			{
				chars[i] = (char)text[i];
			}
			value = new string(chars);
		}
		else
		{
			char[] chars = new char[textLength / 2];
			int charIndex = 0;
			for (int i = 0; i < textLength; i += 2)
			{
				chars[charIndex++] = (char)(text[i] | text[1 + i] << 8);
			}
			value = new string(chars);
		}
		stateOffset += (baseKey + 1328689200 ^ salt) + (stateOffset & 3) << 5;
		// If the state snapshot fails this check, the decoded text is discarded and a number
		// formatted with a one-character format string is returned.
		if (stateOffset != expectedState - 12 + ((-1326304864 ^ baseKey) - salt + (expectedState - 12 & 3) << 5))
		{
			int tampered = a + entryLength ^ (baseKey + 1329330729 ^ salt) ^ stateOffset & 1089781340 - baseKey - salt;
			StringBuilder formatBuilder = new StringBuilder();
			int formatCode = (1326305143 ^ baseKey) + salt;
			formatBuilder.Append((char)(byte)formatCode);
			value = tampered.ToString(formatBuilder.ToString());
		}
		if (!skipCache & intern)
		{
			value = string.Intern(value);
			cache[a] = value;
			// Once the cache reaches a set count, the reader and both key arrays are released. The
			// lock and the null check stop two threads from closing the reader twice.
			if (cache.Count == 1089780242 - baseKey - salt)
			{
				lock (cache)
				{
					if (reader != null)
					{
						reader.Close();
						reader = null;
						sharedKey = null;
						publicKeyToken = null;
					}
				}
			}
		}
		return value;
	}

	private static AssemblyName GetAssemblyName(Assembly a)
	{
		// GetName may throw, and the fallback builds the name by parsing FullName.
		try
		{
			return a.GetName();
		}
		catch
		{
			return new AssemblyName(a.FullName);
		}
	}

	private static byte[] GetPublicKeyToken(AssemblyName a)
	{
		byte[] publicKeyToken = a.GetPublicKeyToken();
		// An empty token is turned into null, so callers only need a null test.
		if (publicKeyToken != null && publicKeyToken.Length == 0)
		{
			publicKeyToken = null;
		}
		return publicKeyToken;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsTrustedCaller(StackTrace a, int b)
	{
		int index = b + 1;
		StackFrame frame = a.GetFrame(index);
		Assembly assembly = ((frame != null) ? frame.GetMethod()?.DeclaringType?.Assembly : null);
		if (assembly != null)
		{
			byte[] publicKeyToken = GetPublicKeyToken(GetAssemblyName(assembly));
			if (publicKeyToken != null && publicKeyToken.Length == 8 && publicKeyToken[0] == 183 && publicKeyToken[7] == 137)
			{
				return true;
			}
		}
		while (true)
		{
			frame = a.GetFrame(++index);
			if (frame == null)
			{
				break;
			}
			Assembly frameAssembly = frame.GetMethod()?.DeclaringType?.Assembly;
			if (frameAssembly != null && frameAssembly == typeof(ResourceStrings).Assembly)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Expands a back-reference stream from a, starting at offset b. One control byte covers eight
	/// items, read from low bit to high, and bit starts at 128 so that the first pass loads a
	/// control byte. A set bit means a two-byte match: the top six bits of the first byte plus 3
	/// give the count, and the low ten bits of both bytes give the distance, so 0x09, 0x05 copies 5
	/// bytes from 261 back. Overlapping copies repeat output.
	/// </summary>
	private static void Decompress(byte[] a, int b, byte[] destinationArray)
	{
		int outIndex = 0;
		int bit = 128;
		int control = 0;
		int length = destinationArray.Length;
		while (outIndex < length)
		{
			if ((bit <<= 1) == 256)
			{
				bit = 1;
				control = a[b++];
			}
			if ((control & bit) != 0)
			{
				int count = (a[b] >> 2) + 3;
				int distance = (a[b] << 8 | a[b + 1]) & 0x3FF;
				b += 2;
				int source = outIndex - distance;
				if (source < 0)
				{
					// A distance reaching before the start of the output ends decompression,
					// leaving the rest of destinationArray zero.
					return;
				}
				while (--count >= 0 && outIndex < length)
				{
					destinationArray[outIndex++] = destinationArray[source++];
				}
			}
			else
			{
				destinationArray[outIndex++] = a[b++];
			}
		}
	}

	private static ConcurrentDictionary<int, string> cache;

	private static byte[] sharedKey = null;

	private static byte[] publicKeyToken = null;

	private static int seedAccumulator = 0;

	private static LoadFlags flags;

	/// <summary>
	/// -1 means each entry stores its own key length.
	/// </summary>
	private static short keyLength = -1;

	private static BinaryStreamReader reader;

	private static int streamKey;

	/// <summary>
	/// Set during initialisation from stack checks and constants, and compared by every lookup.
	/// </summary>
	private static int state;

	/// <summary>
	/// Reads little-endian integers from the stream through a four-byte buffer. FillBuffer throws
	/// at end of stream, while ReadBytes returns a shorter array instead.
	/// </summary>
	private sealed class BinaryStreamReader
	{
		private Stream stream;

		private byte[] buffer;

		public BinaryStreamReader(Stream a)
		{
			stream = a;
			buffer = new byte[4];
		}

		public Stream GetStream()
		{
			return stream;
		}

		public short ReadInt16()
		{
			FillBuffer(2);
			return (short)(buffer[0] | (buffer[1] << 8));
		}

		public int ReadInt32()
		{
			FillBuffer(4);
			return buffer[0] | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24);
		}

		private static void ThrowEndOfStream()
		{
			throw new EndOfStreamException();
		}

		private void FillBuffer(int a)
		{
			if (a == 1)
			{
				int value = stream.ReadByte();
				if (value == -1)
				{
					ThrowEndOfStream();
				}
				buffer[0] = (byte)value;
				return;
			}
			int offset = 0;
			do
			{
				int read = stream.Read(buffer, offset, a - offset);
				if (read == 0)
				{
					ThrowEndOfStream();
				}
				offset += read;
			}
			while (offset < a);
		}

		public void Close()
		{
			Stream current = stream;
			stream = null;
			if (current != null)
			{
				current.Close();
			}
			buffer = null;
		}

		public byte[] ReadBytes(int a)
		{
			if (a < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			byte[] array = new byte[a];
			int num = 0;
			do
			{
				int read = stream.Read(array, num, a);
				if (read == 0)
				{
					break;
				}
				num += read;
				a -= read;
			}
			while (a > 0);
			if (num != array.Length)
			{
				byte[] array2 = new byte[num];
				Buffer.BlockCopy(array, 0, array2, 0, num);
				array = array2;
			}
			return array;
		}
	}
}
