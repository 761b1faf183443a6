/*
 * Tests whether an IPv4 address, taken as a 32-bit number, falls in one of a set of ranges stored
 * as a sorted flat list of boundaries, where each even index starts a range and the next odd index
 * is the first value past it. Binary search gives either the matching boundary or the insertion
 * point, and its parity decides membership. The string overload also records the surrounding range
 * bounds in two debug fields, and the storage is loaded from a binary-serialized file through a
 * binder that limits the accepted types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net;
using System.IO;


namespace CommonTypes
{
    [Serializable]
    public class DiapasonStorage
    {
        /// <summary>
        /// Must be sorted ascending for BinarySearch; pairs form [start, end+1), e.g. {10, 20}
        /// covers 10 through 19.
        /// </summary>
        public List<uint> list = new List<uint>();

        public bool IsEntry(uint ipUint)
        {
            int res = list.BinarySearch(ipUint);

            // Found at an even index is a range start, so inside; at an odd index it is an
            // exclusive end, so outside. Not found, ~res is the insertion index and odd means
            // between a start and its end. With {10, 20}: 15 gives ~res 1, inside; 25 gives 2,
            // outside; 20 is found at 1, outside.
            if (res < 0)
                return ((~res) % 2 == 1);
            else
                return (res % 2 == 0);
        }


        /// <summary>
        /// Set by IsEntry(string) to the text of the enclosing or neighbouring range bounds and
        /// reset on each call.
        /// </summary>
        public string debug_start = "";
        public string debug_end = "";

        /// <summary>
        /// Метод определяет вхождение IP-адреса в заранее подготовленные диапазоны
        /// </summary>
        /// <param name="ip">IP-адрес, для которого производится проверка</param>
        /// <returns>Признак вхождения в список</returns>
        public bool IsEntry(string ip)
        {
            // Unparsable text maps to 0, so it is checked as 0.0.0.0.
            uint ipUint = GetInt(ip);
            int res = list.BinarySearch(ipUint);

            debug_start = "";
            debug_end = "";

            //Найдено точное вхождение в список
            if (res >= 0)
            {
                bool ret = (res % 2 == 0);
                if (ret)
                {
                    // Inside: the start is this boundary and the end is the next boundary minus
                    // one, because odd boundaries are exclusive.
                    debug_start = "[" + GetString(list[res]);
                    if (res + 1 < list.Count)
                    {
                        debug_end = GetString(list[res + 1] - 1) + "]";
                        return ret;
                    }
                }
                else
                {
                    // Outside on an exclusive end: the previous range ended one below this value
                    // and the next range starts at the following boundary.
                    debug_start = GetString(list[res] - 1) + "]";
                    if (res + 1 < list.Count)
                    {
                        debug_end = "[" + GetString(list[res + 1]);
                    }

                }

                return ret;
            }

            //Определение вхождения в список
            bool ret2 = ((~res) % 2 == 1);

            if (ret2)
            {
                // These guards keep ~res - 1 and ~res within the list when the address lies below
                // the first or above the last boundary.
                if (~res > 0)
                    debug_start = "[" + GetString(list[~res - 1]);
                if (~res < list.Count)
                {
                    debug_end = GetString(list[~res] - 1) + "]";
                    return ret2;
                }
            }
            else
            {
                if (~res > 0)
                    debug_start = GetString(list[~res - 1] - 1) + "]";
                if (~res < list.Count)
                {
                    debug_end = "[" + GetString(list[~res]);
                }
            }

            return ret2;
        }

        public static uint GetInt(string str)
        {
            IPAddress ipAddress;
            if (!IPAddress.TryParse(str, out ipAddress))
            {
                // A parse failure returns 0, the same as the address 0.0.0.0.
                return 0;
            }

            byte[] bytes = ipAddress.GetAddressBytes();

            long res = bytes[0] * 16777216L + bytes[1] * 65536 + bytes[2] * 256 + bytes[3];

            //Если что-то невалидное(ошибка в предыдущих алгоритмах вычисления)
            if (res >= 4294967296)
            {
                return 0;
            }
            else
            {
                return (uint)res;
            }
        }

        /// <summary>
        /// Inverse of GetInt: each compound assignment strips the octet just printed, relying on
        /// left-to-right evaluation. 16909060 gives 1, then 131844/65536 = 2, then 772/256 = 3,
        /// then 4.
        /// </summary>
        public static string GetString(long num)
        {
            return
                (num / 16777216).ToString() + "." +
                ((num -= num / 16777216 * 16777216) / 65536).ToString() + "." +
                ((num -= num / 65536 * 65536) / 256).ToString() + "." +
                ((num -= num / 256 * 256));
        }

        /// <summary>
        /// Returns null for an empty or missing path and for any read or deserialization failure,
        /// since the empty catch leaves storage null.
        /// </summary>
        public static DiapasonStorage LoadStorage(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;

            FileStream stream = null;
            DiapasonStorage storage = null;

            try
            {
                stream = new FileStream(path, FileMode.Open);
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder resolves only DiapasonStorage and List<uint>; any other type name in
                // the stream throws, which the catch turns into a null result.
                formatter.Binder = new StorageBinder();
                storage = (DiapasonStorage)formatter.Deserialize(stream);
            }
            catch { }
            finally
            {
                // Closed in finally so the file handle is released on failure too.
                if (stream != null)
                    stream.Close();
            }

            return storage;
        }

        /// <summary> Допускает при загрузке только типы хранилища диапазонов </summary>
        private sealed class StorageBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(DiapasonStorage).FullName)
                    return typeof(DiapasonStorage);
                // Prefix match on the generic List name with a UInt32 argument, ignoring the
                // assembly details that follow it.
                if (typeName != null && typeName.StartsWith("System.Collections.Generic.List`1[[System.UInt32,", StringComparison.Ordinal))
                    return typeof(List<uint>);
                throw new SerializationException("Type is not allowed: " + typeName);
            }
        }
    }
}
