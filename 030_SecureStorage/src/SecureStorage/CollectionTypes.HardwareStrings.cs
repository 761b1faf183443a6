using System.Management;
using System.Runtime.CompilerServices;
using System.Text;

namespace SecureStorage
{
    internal sealed partial class CollectionTypes
    {
        /// <summary>
        /// Builds a fingerprint from four parts, two hash bytes per part. A part that is switched
        /// off is replaced by bytes hashed from the string built so far. The same switches on the
        /// same machine give the same string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildStringFromBytes(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string result = "";
            // This runs before any source value is read.
            SetCollectionState(true);
            if (useFirst)
            {
                byte[] firstHash = ComputeHash(GetTextEncoding().GetBytes(GetSourceValueA()));
                // Index 11 is read below and index 15 in the off branches, so ComputeHash must
                // return at least 16 bytes or this throws IndexOutOfRangeException.
                result = string.Concat(result, firstHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, firstHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                // With the first switch off, the string starts from a fixed table value instead of
                // staying empty. The later off branches then hash that value.
                result = Strings.StringTable.GetString(1004);
            }

            if (useSecond)
            {
                // TransformBytes must return at least 12 bytes, since index 11 is read. Its output
                // goes into the fingerprint exactly as a hash would.
                byte[] secondHash = Strings.StringTable.TransformBytes(GetTextEncoding().GetBytes(GetSourceValueB()));
                result = string.Concat(result, secondHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, secondHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                // This branch encodes with Encoding.Unicode, while its counterpart in
                // BuildAlternateString uses GetTextEncoding(). Each branch's encoding is part of
                // the output, so keep it as it is.
                byte[] resultHash = ComputeHash(Encoding.Unicode.GetBytes(result));
                result += resultHash[15].ToString(Strings.StringTable.GetString(996));
                result = string.Concat(result, resultHash[7].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }

            if (useThird)
            {
                byte[] keyHash = ComputeHash(Encoding.Unicode.GetBytes(GetCombinedKey()));
                result = string.Concat(result, keyHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, keyHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                byte[] resultHash = ComputeHash(GetTextEncoding().GetBytes(result));
                result = string.Concat(result, resultHash[2].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, resultHash[14].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }

            if (useFourth)
            {
                byte[] fourthHash = Strings.StringTable.TransformBytes(Encoding.Unicode.GetBytes(GetSourceValueC()));
                result = string.Concat(result, fourthHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, fourthHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                byte[] resultHash = ComputeHash(GetTextEncoding().GetBytes(result));
                result = string.Concat(result, resultHash[1].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, resultHash[9].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }

            // The closing two bytes always come from a hash of the whole string, whatever the
            // switches, and no separator follows them.
            byte[] finalHash = ComputeHash(Encoding.Unicode.GetBytes(result));
            result = string.Concat(result, finalHash[1].ToString(Strings.StringTable.GetString(996)));
            result += finalHash[9].ToString(Strings.StringTable.GetString(996));
            return result;
        }

        /// <summary>
        /// Same layout as BuildStringFromBytes, but from the MAC address and sources B, D and E,
        /// with its own mix of encodings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildAlternateString(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string result = "";
            SetCollectionState(true);
            if (useFirst)
            {
                byte[] macHash = ComputeHash(GetTextEncoding().GetBytes(GetMacAddress()));
                result = string.Concat(result, macHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, macHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                result = Strings.StringTable.GetString(1004);
            }

            if (useSecond)
            {
                byte[] secondHash = ComputeHash(GetTextEncoding().GetBytes(GetSourceValueB()));
                result = string.Concat(result, secondHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, secondHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                byte[] resultHash = ComputeHash(GetTextEncoding().GetBytes(result));
                result += resultHash[15].ToString(Strings.StringTable.GetString(996));
                result = string.Concat(result, resultHash[7].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }

            if (useThird)
            {
                byte[] thirdHash = ComputeHash(GetTextEncoding().GetBytes(GetSourceValueD()));
                result = string.Concat(result, thirdHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, thirdHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                byte[] resultHash = ComputeHash(Encoding.Unicode.GetBytes(result));
                result = string.Concat(result, resultHash[2].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, resultHash[14].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }

            if (useFourth)
            {
                byte[] fourthHash = ComputeHash(Encoding.Unicode.GetBytes(GetSourceValueE()));
                result = string.Concat(result, fourthHash[3].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, fourthHash[11].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }
            else
            {
                // Reads bytes 1 and 9 of a hash of the current string, the same bytes the final
                // step reads from a different hash input.
                byte[] resultHash = ComputeHash(GetTextEncoding().GetBytes(result));
                result = string.Concat(result, resultHash[1].ToString(Strings.StringTable.GetString(996)));
                result = string.Concat(result, resultHash[9].ToString(Strings.StringTable.GetString(996)), Strings.StringTable.GetString(990));
            }

            byte[] finalHash = ComputeHash(Encoding.Unicode.GetBytes(result));
            result = string.Concat(result, finalHash[1].ToString(Strings.StringTable.GetString(996)));
            result = string.Concat(result, finalHash[9].ToString(Strings.StringTable.GetString(996)));
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLastWmiSegment()
        {
            if (cachedFlag1)
            {
                return cachedTail;
            }
            // The flag is set before the query runs, so a failed or empty lookup is cached too.
            // The WMI query runs at most once per process while the flag stays set.
            cachedFlag1 = true;
            try
            {
                string value = string.Empty;
                ManagementClass managementClass = new ManagementClass(Strings.StringTable.GetString(1018));
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    try
                    {
                        // Once an entry is accepted the loop stops, so only the first entry that
                        // passes every filter is used.
                        if (value == string.Empty)
                        {
                            PropertyData primary = item.Properties[Strings.StringTable.GetString(1052)];
                            if (primary == null || primary.Value == null)
                            {
                                // An entry without the primary property is skipped, not treated as
                                // a rejection.
                                continue;
                            }
                            value = primary.Value.ToString();
                            // Each filter below only clears value and never sets it, so an entry
                            // must pass all of them to be kept.
                            if (value.Length > 0 && value.IndexOf(Strings.StringTable.GetString(1078)) >= 0)
                            {
                                value = "";
                            }

                            PropertyData secondary = item.Properties[Strings.StringTable.GetString(1096)];
                            if (secondary != null && secondary.Value != null)
                            {
                                if (NormalizeText(secondary.Value.ToString()).IndexOf(Strings.StringTable.GetString(1118)) >= 0)
                                {
                                    value = "";
                                }
                            }

                            PropertyData status = item.Properties[Strings.StringTable.GetString(1140)];
                            if (status != null && status.Value != null)
                            {
                                if (status.Value.ToString() == Strings.StringTable.GetString(1170))
                                {
                                    value = "";
                                }
                                if (status.Value.ToString() == Strings.StringTable.GetString(1180))
                                {
                                    value = "";
                                }
                            }

                            // A surviving non-empty value ends the search. Otherwise the next
                            // entry is tried.
                            if (value.Length != 0)
                            {
                                break;
                            }
                            value = string.Empty;
                        }
                    }
                    catch
                    {
                    }
                }

                // If no entry qualifies, an empty string is cached and returned.
                cachedTail = value;
                if (cachedTail.Length > 0)
                {
                    string path = cachedTail;
                    char[] separators = new char[] { '\\' };
                    // Keeps the text after the last backslash. A value with no backslash is kept
                    // whole; one ending in a backslash gives an empty string.
                    string[] segments = path.Split(separators);
                    cachedTail = segments[segments.Length - 1];
                }
            }
            catch
            {
                // Any failure of the query itself caches an empty string, never null.
                cachedTail = "";
            }
            return cachedTail;
        }

        /// <summary>
        /// Uses the same query and filters as GetLastWmiSegment, minus the secondary-property
        /// check, so it can accept entries that the other rejects. It has its own cache flag and
        /// field, so the two results are cached independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLastWmiSegmentFallback()
        {
            if (cachedFlag2)
            {
                return cachedTailAlt;
            }
            cachedFlag2 = true;
            try
            {
                string value = string.Empty;
                ManagementClass managementClass = new ManagementClass(Strings.StringTable.GetString(1018));
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    try
                    {
                        if (value == string.Empty)
                        {
                            PropertyData primary = item.Properties[Strings.StringTable.GetString(1052)];
                            if (primary == null || primary.Value == null)
                            {
                                continue;
                            }
                            value = primary.Value.ToString();
                            if (value.Length > 0 && value.IndexOf(Strings.StringTable.GetString(1078)) >= 0)
                            {
                                value = "";
                            }

                            PropertyData status = item.Properties[Strings.StringTable.GetString(1140)];
                            if (status != null && status.Value != null)
                            {
                                if (status.Value.ToString() == Strings.StringTable.GetString(1170))
                                {
                                    value = "";
                                }
                                if (status.Value.ToString() == Strings.StringTable.GetString(1180))
                                {
                                    value = "";
                                }
                            }

                            if (value.Length != 0)
                            {
                                break;
                            }
                            value = string.Empty;
                        }
                    }
                    catch
                    {
                    }
                }

                cachedTailAlt = value;
                if (cachedTailAlt.Length > 0)
                {
                    string path = cachedTailAlt;
                    char[] separators = new char[] { '\\' };
                    string[] segments = path.Split(separators);
                    cachedTailAlt = segments[segments.Length - 1];
                }
            }
            catch
            {
                cachedTailAlt = "";
            }
            return cachedTailAlt;
        }
    }
}
