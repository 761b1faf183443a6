/*
 * Holds checker configuration as plain auto-properties with no logic, defaults or validation. Each
 * value stays at its type default until a caller assigns it: null for strings, lists and the
 * nested settings objects, zero for numbers and false for flags.
 */
using System.Collections.Generic;

namespace CommonTypes
{
    public class ProxyCheckerSettingsData
    {
        public string CheckServerAddress { get; set; }

        public int ProxyLiveTime { get; set; }

        public int LoadProxiesValueByUser { get; set; }

        public int CheckProxiesValueByUser { get; set; }
        public int LoadProxiesValueByUser1 { get; set; }

        public int CheckProxiesValueByUser1 { get; set; }

        public int MaxProxyCheckValue { get; set; }

        public int ProxiesLimitForPause { get; set; }

        public int CheckServerInterval { get; set; }

        public bool SimpleCheckMode { get; set; }

        /// <summary>
        /// Declared unsigned, unlike the other numeric settings, so it cannot hold a negative
        /// value.
        /// </summary>
        public uint MinRecheckTime { get; set; }

        public int DomainLockTime { get; set; }

        public int OutputTaskLocalhostPort { get; set; }


        public bool IsDeleteProxiesAfterExit { get; set; }

        public bool IsDeleteNonAnonimousProxy { get; set; }

        public bool IsMinimazeToTray { get; set; }

        public bool IsCheckChannelBeforeStart { get; set; }

        public int MaxCheckProcValue { get; set; }

        public string UserAgent { get; set; }

        public int CountResourcesAutoStop { get; set; }

        public int CountProxiesAutoStop { get; set; }

        public int CountProxiesToCheckAutoStop { get; set; }

        /// <summary>
        /// The nested settings objects are not created here. ResourceSettingsAuto and
        /// ProxySettingsAuto are null on a fresh instance and must be assigned before their members
        /// are read.
        /// </summary>
        public ResourceSettings ResourceSettingsAuto { get; set; }

        public ProxySettings ProxySettingsAuto { get; set; }

        public bool AutoAddingResources { get; set; }

        /// <summary>
        /// Not initialized: a new instance holds null here, not an empty list, so code adding rules
        /// has to create the list first.
        /// </summary>
        public List<CheckRuleData> CheckRules { get; set; }

        public bool AutoLoadChecked { get; set; }

        public bool AutoCheckChecked { get; set; }

        public bool AutoSearchChecked { get; set; }

        public bool ClearProxiesChecked { get; set; }

        public bool IsShowStatusBarInResourcesControl { get; set; }


        public bool IsLogAutoSearch { get; set; }

        public string RegexRss { get; set; }

        public string RegexUrl { get; set; }

        public List<string> LinkExtensionsIgnore { get; set; }

        public string RegexGoogle { get; set; }

        public string RegexBing { get; set; }
        public int RelaxTimeout { get; set; }
        public bool UseDotNet { get; set; }
    }
}
