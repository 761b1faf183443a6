/*
 * Holds one proxy's address, credentials, check results and feature flags, and fills those results
 * with defaults taken from its ProxySettings. AliveDefaultResult marks the proxy alive and sets
 * each feature from the matching CheckState in Settings. EmptyDefaultResult marks it alive but
 * suspect, with no rule results. Both stamp UsingData.LastCheckTime and map the settings' proxy
 * type onto ProxyType. Settings must be assigned before either method or the EmptyCheck and
 * DoNotAliveCheck properties are used, since each reads it without a null check.
 */
using System;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CyneRex.InterfacesLibrary.Enums.Http;

namespace CommonTypes
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ProxyData : IEquatable<ProxyData>
    {

        /// <summary>
        /// Starts as a new instance so UsingData.LastCheckTime can be written without assigning
        /// UsingData first; the setter can still replace it, including with null.
        /// </summary>
        private ProxyUsingData _usingData = new ProxyUsingData();

        public long Id { get; set; }
        public int ParentResourceId { get; set; }

        public IPAddress Ip { get; set; }

        public IPAddress RealIp { get; set; }

        public int Port { get; set; }

        public ProxyProtocolV4 ProxyType { get; set; }



        public bool Alive { get; set; }

        public FeatureStatusEnum HttpsSupport { get; set; }

        public FeatureStatusEnum PostSupport { get; set; }

        public FeatureStatusEnum CookieSupport { get; set; }

        public FeatureStatusEnum RefererSupport { get; set; }

        public FeatureStatusEnum Anonymous { get; set; }

        public FeatureStatusEnum Elite { get; set; }

        public FeatureStatusEnum Ban { get; set; }

        public FeatureStatusEnum WhiteList { get; set; }

        public FeatureStatusEnum IsSuspect { get; set; }

        public bool IsBlackListEntry { get; set; }

        public bool IsGoogleSentCaptcha { get; set; }

        public int Speed { get; set; }

        public int Latency { get; set; }

        public bool IsSpamListEntry { get; set; }

        public bool Is25PortSupport { get; set; }


        public bool AutoDefineType { get; set; }

        public ProxySettings Settings { get; set; }

        public string Url { get; set; } = String.Empty;

        public int CountryIconNumber { get; set; }

        public string CountryCode { get; set; }

        public string CountryName { get; set; }


        public string Login { get; set; }

        public string Password { get; set; }


        public string CheckedRules { get; set; }

        public ProxyUsingData UsingData
        {
            get { return _usingData; }
            set { _usingData = value; }
        }

        /// <inheritdoc />
        public bool Equals(ProxyData other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Only Id and ParentResourceId decide equality; address, port, credentials and check
            // results are ignored, so a re-checked copy of the same record compares equal.
            return Id == other.Id && ParentResourceId == other.ParentResourceId;
        }

        public bool EmptyCheck => Settings.EmptyCheck;

        /// <summary>
        /// True only for Unchecked, so an Indeterminate CheckLive still counts as asking for the
        /// live check.
        /// </summary>
        public bool DoNotAliveCheck => Settings.CheckLive == CheckState.Unchecked;


        public bool CheckBeforeDeleteOld { get; set; }

        public void AliveDefaultResult()
        {
            Alive = true;
            IsSuspect = FeatureStatusEnum.NotSupported;
            Anonymous = FeatureStatusEnum.Supported;
            Elite = FeatureStatusEnum.Supported;
            RefererSupport = FeatureStatusEnum.Supported;
            CookieSupport = FeatureStatusEnum.Supported;
            Speed = 1000;
            Latency = 0;
            // RealIp is copied from Ip, so the default result treats the proxy as showing its own
            // address.
            RealIp = Ip;
            UsingData.LastCheckTime = DateTimeUtil.ConvertToUint64(DateTime.Now);
            CheckBeforeDeleteOld = false;

            // Each of these four flags becomes Supported only when its setting is Checked;
            // Unchecked and Indeterminate both give NotSupported.
            PostSupport = Settings.CheckPost == CheckState.Checked ? FeatureStatusEnum.Supported : FeatureStatusEnum.NotSupported;
            HttpsSupport = Settings.CheckHTTPS == CheckState.Checked ? FeatureStatusEnum.Supported : FeatureStatusEnum.NotSupported;
            Ban = Settings.CheckBan == CheckState.Checked ? FeatureStatusEnum.Supported : FeatureStatusEnum.NotSupported;
            WhiteList = Settings.CheckSpam == CheckState.Checked ? FeatureStatusEnum.Supported : FeatureStatusEnum.NotSupported;

            // Gives every rule a ':0' result: CheckRulesString 'a;b' becomes 'a:0;b' here and
            // 'a:0;b:0;' after the append below, while 'a;b;' already becomes 'a:0;b:0;'. An empty
            // string ends up as ':0;'.
            CheckedRules = Settings.CheckRulesString.Replace(";", ":0;");

            if (!CheckedRules.EndsWith(":0;"))
                CheckedRules += ":0;";
            // Indeterminate falls back to HTTP, and Auto leaves ProxyType as it was, keeping any
            // protocol assigned earlier.
            switch (Settings.TypeOfProxy)
            {
                case ProxySettings.ProxyType.Indeterminate:
                case ProxySettings.ProxyType.HTTP:
                    ProxyType = ProxyProtocolV4.HTTP;
                    break;
                case ProxySettings.ProxyType.SOCKS4:
                    ProxyType = ProxyProtocolV4.SOCKS4;
                    break;
                case ProxySettings.ProxyType.SOCKS5:
                    ProxyType = ProxyProtocolV4.SOCKS5;
                    break;
                case ProxySettings.ProxyType.Auto:
                    break;
            }

        }

        /// <summary>
        /// Unlike AliveDefaultResult, this leaves the feature flags, Speed and Latency untouched.
        /// It sets IsSuspect to Supported and clears CheckedRules.
        /// </summary>
        public void EmptyDefaultResult()
        {
            Alive = true;
            IsSuspect = FeatureStatusEnum.Supported;
            UsingData.LastCheckTime = DateTimeUtil.ConvertToUint64(DateTime.Now);
            RealIp = Ip;
            CheckedRules = "";
            CheckBeforeDeleteOld = false;
            switch (Settings.TypeOfProxy)
            {
                case ProxySettings.ProxyType.Indeterminate:
                case ProxySettings.ProxyType.HTTP:
                    ProxyType = ProxyProtocolV4.HTTP;
                    break;
                case ProxySettings.ProxyType.SOCKS4:
                    ProxyType = ProxyProtocolV4.SOCKS4;
                    break;
                case ProxySettings.ProxyType.SOCKS5:
                    ProxyType = ProxyProtocolV4.SOCKS5;
                    break;
                case ProxySettings.ProxyType.Auto:
                    break;
            }
        }


        /// <summary>
        /// Uses Id and ParentResourceId, as Equals(ProxyData) does, so equal instances hash alike.
        /// Integer addition here can overflow and wrap, which is harmless for a hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hashcode = 0;

            hashcode += ParentResourceId;

            // For Id 5 and ParentResourceId 2 the hash is 2 + 5 = 7, because a long this small
            // hashes to its own value. Pairs with the same sum, such as (4, 3), collide, and
            // Equals then tells them apart.
            hashcode += Id.GetHashCode();

            return hashcode;
        }
    }
}
