using System;

namespace CommonTypes
{
    /// <summary>
    /// Сведения об использовании прокси.
    /// </summary>
    [Serializable]
    public class ProxyUsingData
    {
        /// <summary> Время последней проверки, секунды Unix </summary>
        public ulong LastCheckTime { get; set; }
    }
}
