using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Global.Browser
{
    /// <summary>
    /// Cookie запроса, которые передаются между хостом и исполнителем в виде байт.
    /// </summary>
    [Serializable]
    public class CookieContainer : System.Net.CookieContainer
    {
        public byte[] Export()
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, this);
                return stream.ToArray();
            }
        }

        public static CookieContainer Import(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
                return (CookieContainer)new BinaryFormatter().Deserialize(stream);
        }
    }
}
