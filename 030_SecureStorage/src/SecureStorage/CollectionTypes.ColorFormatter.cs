using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace SecureStorage
{
	internal sealed partial class CollectionTypes
	{
		internal partial class ColorFormatter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object InvokeWithFlags(bool first, bool second, bool third, bool fourth)
			{
				return CollectionTypes.OhJ4n0Kerc(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object InvokeWithOptions(bool first, bool second, bool third, bool fourth)
			{
				return CollectionTypes.BuildStringFromBytes(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void TriggerInitialization()
			{
				Bootstrap.Bootstrapper.PreloadHook();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second, object third)
			{
				return (string)first + (string)second + (string)third;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static byte ParseByte(object text)
			{
				return Convert.ToByte((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Color MakeColor(int red, int green, int blue)
			{
				return Color.FromArgb(red, green, blue);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DrawIconAt(object graphics, object icon, int x, int y)
			{
				((Graphics)graphics).DrawIcon((Icon)icon, x, y);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToUpperText(object text)
			{
				return ((string)text).ToUpper();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue)
			{
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimText(object text)
			{
				return ((string)text).Trim();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetStringLength(object text)
			{
				return ((string)text).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool StringNotEquals(object left, object right)
			{
				return (string)left != (string)right;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ListContains(object list, object item)
			{
				return ((ArrayList)list).Contains(item);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetUnicodeEncoding()
			{
				return Encoding.Unicode;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetUnicodeEncodingForward()
			{
				return CollectionTypes.GetMacAddress();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ComputeHashBytes(object data)
			{
				return Strings.StringTable.f1xN5dxTu((byte[])data);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEncodingInstance()
			{
				return CollectionTypes.GetCombinedKey();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object EncodeText(object encoding, object text)
			{
				return ((Encoding)encoding).GetBytes((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CreateRandomSource()
			{
				return CollectionTypes.NetworkInfoReader.ReadMacAddress();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetManagementInstances(object managementClass)
			{
				return ((ManagementClass)managementClass).GetInstances();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCollectionEnumerator(object collection)
			{
				return ((ManagementObjectCollection)collection).GetEnumerator();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetManagementProperty(object managementObject, object propertyName)
			{
				return ((ManagementBaseObject)managementObject)[(string)propertyName];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int AddToList(object list, object item)
			{
				return ((ArrayList)list).Add(item);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool MoveNextItem(object enumerator)
			{
				return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeObject(object disposable)
			{
				((IDisposable)disposable).Dispose();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RunSearch(object searcher)
			{
				return ((ManagementObjectSearcher)searcher).Get();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool StringEquals(object left, object right)
			{
				return (string)left == (string)right;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char GetCharAt(object text, int index)
			{
				return ((string)text)[index];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char IntToChar(int value)
			{
				return Convert.ToChar(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCurrentItem(object enumerator)
			{
				return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
			}
		}

		internal partial class KeyContext : RSA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public KeyContext(int keySizeBits)
			{
				Pmj7XvTP7CZ5BUfIftv();
				e82Oh6TiS96i1WEnZYL(this);
				this.keySizeBytes = keySizeBits / 8;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void FromXmlString(string xmlString)
			{
				StringReader input = new StringReader(xmlString);
				XmlTextReader xmlTextReader = new XmlTextReader(input);
				xmlTextReader.XmlResolver = null;
				this.modulus = this.exponent = this.primeP = this.primeQ = this.dp = this.dq = this.inverseQ = this.privateExponent = null;
				while (true)
				{
					XmlNodeType xmlNodeType = FwkmilTMl5S3tcVuZPo(xmlTextReader);
					switch (xmlNodeType)
					{
					case XmlNodeType.None:
						return;
					case XmlNodeType.Element:
						string name = xmlTextReader.Name;
						if (tWiCro47YS(xmlTextReader, name, Strings.StringTable.AiEZN7enS(1790), ref this.modulus)
							|| tWiCro47YS(xmlTextReader, name, (string)QCFwdCTuD5ei6y2mMkc(1808), ref this.exponent)
							|| tWiCro47YS(xmlTextReader, name, Strings.StringTable.AiEZN7enS(1828), ref this.primeP)
							|| tWiCro47YS(xmlTextReader, name, Strings.StringTable.AiEZN7enS(1834), ref this.primeQ)
							|| tWiCro47YS(xmlTextReader, name, (string)QCFwdCTuD5ei6y2mMkc(1840), ref this.dp)
							|| tWiCro47YS(xmlTextReader, name, (string)QCFwdCTuD5ei6y2mMkc(1848), ref this.dq)
							|| tWiCro47YS(xmlTextReader, name, Strings.StringTable.AiEZN7enS(1856), ref this.inverseQ)
							|| tWiCro47YS(xmlTextReader, name, (string)QCFwdCTuD5ei6y2mMkc(1876), ref this.privateExponent))
						{
							break;
						}
						KoRBuMTAkag6ddmleWK(xmlTextReader);
						break;
					case XmlNodeType.EndElement:
						xmlTextReader.ReadEndElement();
						break;
					default:
						throw new ArgumentException();
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void ImportParameters(RSAParameters parameters)
			{
				this.modulus = new BigNumber(parameters.Modulus);
				this.exponent = new BigNumber(parameters.Exponent);
				this.primeP = ((parameters.P != null) ? new BigNumber(parameters.P) : null);
				this.primeQ = ((parameters.Q != null) ? new BigNumber(parameters.Q) : null);
				this.dp = ((parameters.DP != null) ? new BigNumber(parameters.DP) : null);
				this.dq = ((parameters.DQ != null) ? new BigNumber(parameters.DQ) : null);
				this.inverseQ = ((parameters.InverseQ != null) ? new BigNumber(parameters.InverseQ) : null);
				this.privateExponent = ((parameters.D != null) ? new BigNumber(parameters.D) : null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RSAParameters ExportParameters(bool includePrivateParameters)
			{
				RSAParameters result = default(RSAParameters);
				result.Modulus = this.modulus.jefto4aK5M();
				result.Exponent = (byte[])VZrmK0T6O6NJ6NZ7ls7(this.exponent);
				if (includePrivateParameters)
				{
					result.P = (byte[])VZrmK0T6O6NJ6NZ7ls7(this.primeP);
					result.Q = (byte[])VZrmK0T6O6NJ6NZ7ls7(this.primeQ);
					result.DP = this.dp.jefto4aK5M();
					result.DQ = (byte[])VZrmK0T6O6NJ6NZ7ls7(this.dq);
					result.InverseQ = (byte[])VZrmK0T6O6NJ6NZ7ls7(this.inverseQ);
					result.D = (byte[])VZrmK0T6O6NJ6NZ7ls7(this.privateExponent);
				}
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] EncryptBlock(byte[] data)
			{
				if (data.Length != this.keySizeBytes)
				{
					throw new ArgumentException((string)QCFwdCTuD5ei6y2mMkc(1882));
				}
				if (ReferenceEquals(this.modulus, null))
				{
					throw new ArgumentException(Strings.StringTable.AiEZN7enS(1954));
				}
				BigNumber value = new BigNumber(data);
				if (value >= this.modulus)
				{
					throw new ArgumentException((string)QCFwdCTuD5ei6y2mMkc(1980));
				}
				value = (BigNumber)PuCksLTgXDFCohbtoai(value, this.exponent, this.modulus);
				byte[] inArray = (byte[])VZrmK0T6O6NJ6NZ7ls7(value);
				return MwlCcY43Fh(inArray, this.keySizeBytes);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] DecryptBlock(byte[] data)
			{
				if (data.Length != this.keySizeBytes)
				{
					throw new ArgumentException((string)QCFwdCTuD5ei6y2mMkc(1882));
				}
				if (ReferenceEquals(this.privateExponent, null))
				{
					throw new ArgumentException(Strings.StringTable.AiEZN7enS(2026));
				}
				BigNumber value = new BigNumber(data);
				if (ptnmxpTU9C2cjY2NY3S(value, this.modulus))
				{
					throw new ArgumentException(Strings.StringTable.AiEZN7enS(1980));
				}
				value = (BigNumber)PuCksLTgXDFCohbtoai(value, this.privateExponent, this.modulus);
				byte[] inArray = (byte[])VZrmK0T6O6NJ6NZ7ls7(value);
				return MwlCcY43Fh(inArray, this.keySizeBytes);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifyPkcs1Signature(byte[] hash, byte[] signature)
			{
				if (signature.Length != this.keySizeBytes)
				{
					return false;
				}
				byte[] array = this.EncryptBlock(signature);
				if (array[0] != 0 || array[1] != 1)
				{
					return false;
				}
				int length = array.Length;
				int index = 2;
				while (index < length - 1)
				{
					byte b = array[index];
					if (b == 0)
					{
						index++;
						if (length - index != 34)
						{
							return false;
						}
						if (array[index + 13] != 5)
						{
							return false;
						}
						array[index + 13] = 0;
						if (!sCGCMVv7Of(array, index, KeyContext.digestInfoHeader, 0, 18))
						{
							return false;
						}
						return sCGCMVv7Of(array, index + 18, hash, 0, 16);
					}
					if (b != byte.MaxValue)
					{
						return false;
					}
					index++;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifySignature(byte[] data, byte[] signature)
			{
				byte[] hash = (byte[])sf93KiTK8yrY4NxECts(data);
				return this.VerifyPkcs1Signature(hash, signature);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] EncryptValue(byte[] rgb)
			{
				return this.EncryptBlock(rgb);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] DecryptValue(byte[] rgb)
			{
				return this.DecryptBlock(rgb);
			}

			public override string KeyExchangeAlgorithm
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (string)QCFwdCTuD5ei6y2mMkc(2068);
				}
			}

			public override string SignatureAlgorithm
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return Strings.StringTable.AiEZN7enS(2102);
				}
			}

			public override int KeySize
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.keySizeBytes * 8;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					throw new ArgumentException();
				}
			}

			private static byte[] digestInfoHeader;

			private int keySizeBytes;

			private BigNumber modulus;

			private BigNumber exponent;

			private BigNumber primeP;

			private BigNumber primeQ;

			private BigNumber dp;

			private BigNumber dq;

			private BigNumber inverseQ;

			private BigNumber privateExponent;
		}
	}
}
