/*
 * Derives machine-specific strings and codes from hardware identifiers. Four phrase builders join
 * selected identifiers in a fixed order. BuildFingerprintCode turns up to four identifiers into a
 * grouped code made from chosen digest bytes, and substitutes a digest of the code built so far
 * for each identifier whose flag is false. The SHA-256 helpers hash UTF-8 text, trying
 * SHA256CryptoServiceProvider first and falling back to SHA256.Create. SaveDecodedFile writes the
 * encoded appearance document to a file.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace SecureStorage
{
    internal sealed partial class CollectionTypes
    {
        /// <summary>
        /// Returns the raw 32-byte SHA-256 digest of the UTF-8 bytes of text; a null text makes
        /// GetBytes throw before any hashing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ComputeSha256Bytes(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            HashAlgorithm algorithm;
            // Any exception from constructing the provider selects SHA256.Create instead, and both
            // give the same digest for the same input.
            try
            {
                algorithm = new SHA256CryptoServiceProvider();
            }
            catch
            {
                algorithm = SHA256.Create();
            }
            return algorithm.ComputeHash(data);
        }

        /// <summary>
        /// Works like ComputeSha256Bytes, except that the buffer first goes through PrepareBuffer,
        /// so the digest covers whatever bytes the buffer holds after that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] HashSha256Bytes(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            PrepareBuffer(data);
            HashAlgorithm algorithm;
            try
            {
                algorithm = new SHA256CryptoServiceProvider();
            }
            catch
            {
                algorithm = SHA256.Create();
            }
            return algorithm.ComputeHash(data);
        }

        /// <summary>
        /// A 32-byte digest always encodes to 44 Base64 characters, ending in a single '=' pad.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ComputeSha256Base64(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            HashAlgorithm algorithm;
            try
            {
                algorithm = new SHA256CryptoServiceProvider();
            }
            catch
            {
                algorithm = SHA256.Create();
            }
            byte[] hash = algorithm.ComputeHash(data);
            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// FileMode.Create truncates an existing file or creates a new one, so earlier contents are
        /// fully replaced by the encoded appearance bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveDecodedFile(string path)
        {
            Appearance appearance = LoadAppearance();
            byte[] data = ConfigurationLoader.EncodeDocument(appearance);
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
            {
                stream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Joins the MAC address, GetHardwareId1, the BIOS serial and GetHardwareId2, in that
        /// order, including each one only when its flag is set. Entry 990 goes between parts only
        /// when phrase is already non-empty, so there is never a leading separator. For example,
        /// flags false, true, true, false give id1, separator, BIOS serial. If a getter returns an
        /// empty string, the next part gets no separator before it. All flags false yield an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildFirstPhrase(bool first, bool second, bool third, bool fourth)
        {
            string phrase = "";
            if (first)
            {
                phrase = GetMacAddress();
            }
            if (second)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId1();
            }
            if (third)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetBiosSerial();
            }
            // Returning early here gives the same result as the guarded blocks used in the other
            // builders.
            if (!fourth)
            {
                return phrase;
            }
            if (phrase.Length > 0)
            {
                phrase += Strings.StringTable.GetString(990);
            }
            phrase += GetHardwareId2();
            return phrase;
        }

        /// <summary>
        /// Uses the same joining rule as BuildFirstPhrase, with GetHardwareId3 in place of the MAC
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildSecondPhrase(bool first, bool second, bool third, bool fourth)
        {
            string phrase = "";
            if (first)
            {
                phrase = GetHardwareId3();
            }
            if (second)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId1();
            }
            if (third)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetBiosSerial();
            }
            if (fourth)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId2();
            }
            return phrase;
        }

        /// <summary>
        /// Uses the same joining rule over GetHardwareId4, 5, 6 and 3. The order is part of the
        /// result, so reordering changes every phrase built from two or more flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildThirdPhrase(bool first, bool second, bool third, bool fourth)
        {
            string phrase = "";
            if (first)
            {
                phrase = GetHardwareId4();
            }
            if (second)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId5();
            }
            if (third)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId6();
            }
            if (fourth)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId3();
            }
            return phrase;
        }

        /// <summary>
        /// Uses the same joining rule over the MAC address, the processor id, GetHardwareId6 and
        /// GetHardwareId7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildFourthPhrase(bool first, bool second, bool third, bool fourth)
        {
            string phrase = "";
            if (first)
            {
                phrase = GetMacAddress();
            }
            if (second)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetProcessorId();
            }
            if (third)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId6();
            }
            if (fourth)
            {
                if (phrase.Length > 0)
                {
                    phrase += Strings.StringTable.GetString(990);
                }
                phrase += GetHardwareId7();
            }
            return phrase;
        }

        /// <summary>
        /// Each flag adds one group of two digest bytes formatted with entry 996 followed by the
        /// separator, and a final unseparated pair closes the code. With all flags true the shape
        /// is a[3]a[11] sep b[3]b[11] sep c[3]c[11] sep d[3]d[11] sep e[1]e[9], where e is the
        /// digest of everything before it. The byte indices require digests of at least 16 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildFingerprintCode(bool first, bool second, bool third, bool fourth)
        {
            string code = "";
            string format = Strings.StringTable.GetString(996);
            string separator = Strings.StringTable.GetString(990);
            // SetState(true) runs before any digest is taken.
            SetState(true);
            if (first)
            {
                // Only the first group uses Strings.StringTable.ComputeDigest; every later digest
                // comes from HashBytes.
                byte[] firstHash = Strings.StringTable.ComputeDigest(Encoding.UTF8.GetBytes(GetHardwareId4()));
                code += firstHash[3].ToString(format);
                code += firstHash[11].ToString(format) + separator;
            }
            else
            {
                // When first is false, the code starts as entry 1004 verbatim with no separator
                // added, and the later fallback digests are taken over that text.
                code = Strings.StringTable.GetString(1004);
            }
            if (second)
            {
                byte[] secondHash = HashBytes(Encoding.UTF8.GetBytes(GetProcessorId()));
                code += secondHash[3].ToString(format);
                code += secondHash[11].ToString(format) + separator;
            }
            else
            {
                // A missing identifier is replaced by a digest of the code so far, read at bytes
                // 15 and 7 rather than 3 and 11. The group therefore depends on every earlier flag
                // and value.
                byte[] secondHash = HashBytes(Encoding.UTF8.GetBytes(code));
                code += secondHash[15].ToString(format);
                code += secondHash[7].ToString(format) + separator;
            }
            if (third)
            {
                byte[] thirdHash = HashBytes(Encoding.UTF8.GetBytes(GetHardwareId6()));
                code += thirdHash[3].ToString(format);
                code += thirdHash[11].ToString(format) + separator;
            }
            else
            {
                // The third fallback reads bytes 2 and 14 of the digest of the running code.
                byte[] thirdHash = HashBytes(Encoding.UTF8.GetBytes(code));
                code += thirdHash[2].ToString(format);
                code += thirdHash[14].ToString(format) + separator;
            }
            if (fourth)
            {
                byte[] fourthHash = HashBytes(Encoding.UTF8.GetBytes(GetHardwareId8()));
                code += fourthHash[3].ToString(format);
                code += fourthHash[11].ToString(format) + separator;
            }
            else
            {
                // The fourth fallback reads bytes 1 and 9, the same positions as the closing pair,
                // but over a shorter input.
                byte[] fourthHash = HashBytes(Encoding.UTF8.GetBytes(code));
                code += fourthHash[1].ToString(format);
                code += fourthHash[9].ToString(format) + separator;
            }
            // The closing pair is taken from a digest of all four groups, so a change in any
            // earlier group almost always changes it as well.
            byte[] finalHash = HashBytes(Encoding.UTF8.GetBytes(code));
            code += finalHash[1].ToString(format);
            code += finalHash[9].ToString(format);
            return code;
        }
    }
}
