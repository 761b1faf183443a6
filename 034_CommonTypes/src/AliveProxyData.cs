using System.Runtime.InteropServices;
using System.Reflection;
using System.ServiceModel;

using CyneRex.InterfacesLibrary.Enums.Http;


namespace CommonTypes
{
    /// <summary>
    /// Класс данных о прокси
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class AliveProxyData
    {
        /// <summary> Id прокси </summary>
        public long Id { get; set; }

        /// <summary>
        /// Тип запроса прокси
        /// </summary>
        public ProxyProtocolV4 ProxyType { get; set; }

        /// <summary>
        /// Жив ли прокси
        /// </summary>
        public bool Alive { get; set; }

        /// <summary>
        /// Статус поддержи Https
        /// </summary>
        public FeatureStatusEnum HttpsSupport { get; set; }

        /// <summary>
        /// Статус поддержки Post-запросов
        /// </summary>
        public FeatureStatusEnum PostSupport { get; set; }

        /// <summary>
        /// Поддержка передачи Cookie форм
        /// </summary>
        public FeatureStatusEnum CookieSupport { get; set; }

        /// <summary>
        /// Поддержка передачи адреса страницы, с которой осуществлён переход
        /// </summary>
        public FeatureStatusEnum RefererSupport { get; set; }

        /// <summary>
        /// Скрытие своего IP
        /// </summary>
        public FeatureStatusEnum Anonymous { get; set; }

        /// <summary>
        /// Скрытие факта использования прокси
        /// </summary>
        public FeatureStatusEnum Elite { get; set; }

        /// <summary>
        /// Занесение себя в черный список
        /// </summary>
        public FeatureStatusEnum Ban { get; set; }

        /// <summary>
        /// Статус прохождения проверки на спамерство
        /// </summary>
        public FeatureStatusEnum Spam { get; set; }

        /// <summary>
        /// Статус того, что следует обратить внимания на параметры прокси
        /// </summary>
        public FeatureStatusEnum IsSuspect { get; set; }

        /// <summary>
        /// Флаг того, что прокси публично отсутствует в DNS-ревершных сбоках
        /// </summary>
        public bool IsBlackListEntry { get; set; }

        /// <summary>
        /// Флаг того, что прокси используется при отправке спама в google форму.
        /// </summary>
        public bool IsGoogleSentCaptcha { get; set; }

        /// <summary>
        /// Скорость скачивания локального файла
        /// </summary>
        public int Speed { get; set; }

        /// <summary>
        /// Скорость отклика после отправки запроса
        /// </summary>
        public int Latency { get; set; }

        /// <summary>
        /// Флаг того, что прокси публично отсутствует в списках спамеров.
        /// </summary>
        public bool IsSpamListEntry { get; set; }

        /// <summary>
        /// Флаг тестирования 25 порта
        /// </summary>
        public bool Is25PortSupport { get; set; }

        /// <summary>
        /// When true, the proxy protocol is meant to be detected during the check rather than taken
        /// from ProxyType as given.
        /// </summary>
        public bool AutoDefineType { get; set; }

        /// <summary>
        /// Index of the country flag icon; it is shown next to CountryCode and CountryName.
        /// </summary>
        public int CountryIconNumber { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }

        /// <summary>
        /// Rules that were checked for this proxy, kept as a single string.
        /// </summary>
        public string CheckedRules { get; set; }
    }
}
