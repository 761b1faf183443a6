using System;

namespace CommonTypes
{
    /// <summary>
    /// Named set of regex patterns for pulling proxy parts out of text; either one combined pattern
    /// or separate per-part patterns.
    /// </summary>
    [Serializable]
    public class ProxyParsingStructData : IEquatable<ProxyParsingStructData>, ICloneable
    {

        #region Свойства

        /// <summary>
        /// Возвращает или задает имя структуры для удобства пользователя
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Возвращает или задает регулярное выражение с общей группой прокси по которой потом можно будет выделить ее составляющие
        /// </summary>
        public string ProxyParseRE { get; set; }

        /// <summary>
        /// Возвращает или задает регулярное выражение для извлечения ip, в случае если выполнять общий поиск не нужно
        /// </summary>
        public string IpParseRE { get; set; }

        /// <summary>
        /// Возвращает или задает регулярное выражение для извлечения порта, в случае если выполнять общий поиск не нужно
        /// </summary>
        public string PortParseRE { get; set; }

        /// <summary>
        /// Возвращает или задает регулярное выражение для извлечения логина, в случае если выполнять общий поиск не нужно
        /// </summary>
        public string LoginParseRE { get; set; }

        /// <summary>
        /// Возвращает или задает регулярное выражение для извлечения пароля, в случае если выполнять общий поиск не нужно
        /// </summary>
        public string PassParseRE { get; set; }


        /// <summary>
        /// Credentials are parsed only when both login and password patterns are present; one alone
        /// is ignored.
        /// </summary>
        public bool IsAuthParse => !string.IsNullOrEmpty(LoginParseRE) && !string.IsNullOrEmpty(PassParseRE);

        /// <summary>
        /// True when no per-part pattern is set, meaning the combined ProxyParseRE alone is used.
        /// </summary>
        public bool IsSingleRegexParse => string.IsNullOrEmpty(IpParseRE) && string.IsNullOrEmpty(PortParseRE) &&
                                          string.IsNullOrEmpty(LoginParseRE) && string.IsNullOrEmpty(PassParseRE);

        #endregion

        #region Реализация интерфейса

        /// <inheritdoc />
        public bool Equals(ProxyParsingStructData other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Compares all six strings ordinally by value; null equals only null, so null and
            // empty differ.
            return Equals(other.Name, Name) && Equals(other.ProxyParseRE, ProxyParseRE) &&
                   Equals(other.IpParseRE, IpParseRE) && Equals(other.PortParseRE, PortParseRE) &&
                   Equals(other.LoginParseRE, LoginParseRE) && Equals(other.PassParseRE, PassParseRE);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a derived instance is never equal to a base one.
            if (obj.GetType() != typeof(ProxyParsingStructData))
            {
                return false;
            }

            return Equals((ProxyParsingStructData)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Multiplying by 397 is expected to overflow; unchecked keeps wrap-around even under
            // checked builds. Every field used in Equals is mixed in, keeping the hash consistent
            // with equality.
            unchecked
            {
                var result = ProxyParseRE != null ? ProxyParseRE.GetHashCode() : 0;
                result = (result * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                result = (result * 397) ^ (IpParseRE != null ? IpParseRE.GetHashCode() : 0);
                result = (result * 397) ^ (PortParseRE != null ? PortParseRE.GetHashCode() : 0);
                result = (result * 397) ^ (LoginParseRE != null ? LoginParseRE.GetHashCode() : 0);
                result = (result * 397) ^ (PassParseRE != null ? PassParseRE.GetHashCode() : 0);
                return result;
            }
        }

        /// <inheritdoc />
        public object Clone()
        {
            // Shallow copy is enough because all members are immutable strings.
            return new ProxyParsingStructData()
            {
                Name = Name,
                ProxyParseRE = ProxyParseRE,
                IpParseRE = IpParseRE,
                PortParseRE = PortParseRE,
                LoginParseRE = LoginParseRE,
                PassParseRE = PassParseRE
            };
        }

        #endregion

        public override string ToString()
        {
            // Null when Name is unset, which list controls may render as an empty entry.
            return Name;
        }
    }
}
