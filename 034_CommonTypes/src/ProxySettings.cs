/*
 * Holds the full set of proxy-check options and the static operations that combine them. The
 * options are seventeen tri-state CheckState switches, a proxy type and forecast, nullable time
 * limits and a retry count, a ban-check address, a semicolon-separated rule GUID string, and a
 * DNSBL base list with a clamped timeout. Delta merges two or more settings into one in which
 * every value they disagree on becomes "not specified" (Indeterminate, -1 or null). In that result
 * each rule GUID is tagged :0 when present in both and not already marked otherwise, and :1 in
 * every other case. Apply lays such an overlay onto concrete settings, keeping the target's value
 * wherever the overlay is unspecified; Apply and Normalize both reduce the rule string to bare
 * GUIDs. For XML the switches and TimeSpans are ignored and persisted instead as the packed base-3
 * integer CheckStates and as tick counts, and Clone copies the switches through that same packed
 * value.
 */
using CommonTypes.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CommonTypes
{
    /// <summary>
    /// Настройки для проверки прокси
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ProxySettings
    {
        #region Поля

        /// <summary>
        /// Each of the seventeen CheckState fields holds Unchecked (0), Checked (1) or
        /// Indeterminate (2). Delta and Apply read Indeterminate as "not specified", and the
        /// constructor starts every switch there.
        /// </summary>
        private CheckState checkLive;

        private CheckState checkHTTPS;

        private CheckState checkPing;

        private CheckState checkPost;

        private CheckState checkCookie;

        private CheckState checkReferer;

        private CheckState checkAnonimouse;

        private CheckState checkBlackList;

        private CheckState checkLatency;

        private CheckState checkSpeed;

        private CheckState checkSpamList;

        private CheckState check25Port;

        private CheckState checkElite;

        private CheckState checkBan;

        private CheckState useSecondRequest;

        private CheckState checkSpam;

        private CheckState oneCheck;

        /// <summary>
        /// ProxyType.Indeterminate (-1) means "not specified"; Delta produces it through a -1 cast
        /// when two inputs differ.
        /// </summary>
        private ProxyType typeOfProxy;

        /// <summary>
        /// ProxyForecast.Indeterminate (-1) plays the same "not specified" role as for the proxy
        /// type.
        /// </summary>
        private ProxyForecast proxyForecast;

        /// <summary>
        /// For all nullable limits, null means "not specified": Delta writes null for values that
        /// differ, and Apply then keeps the target's value.
        /// </summary>
        private TimeSpan? proxyCheckTimeout;

        /// <summary>
        /// Null in a fresh instance, while every preset from CreatePredefined sets it to 1.
        /// </summary>
        private int? countOfTry;

        private TimeSpan? timeOutOfTry;

        private TimeSpan? waitTimeout;

        private TimeSpan? recheckTimeout;

        private TimeSpan? secondRequestTime;

        /// <summary>
        /// Delta compares this with string equality, and Apply lets only a non-null value override
        /// the target's address.
        /// </summary>
        private string addressBan;

        /// <summary>
        /// Backing store for CheckRulesString; the constructor and every preset set it to an empty
        /// string.
        /// </summary>
        private string checkRuleS;

        /// <summary>
        /// Ordered list of DNSBL base names. Delta keeps only the names the other settings also
        /// list, in this list's order.
        /// </summary>
        private List<string> dnsblBases;

        /// <summary>
        /// Only the clamping DnsblTimeout setter writes this field, and the constructor starts it
        /// at 5, so it stays within 5..20.
        /// </summary>
        private int dnsblTimeout;

        #endregion Поля

        #region Свойства

        /// <summary>
        /// Excluded from XML like the other sixteen switches; it is persisted as base-3 digit 0
        /// (weight 1) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckLive
        {
            get
            {
                return this.checkLive;
            }

            set
            {
                this.checkLive = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 1 (weight 3) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckHTTPS
        {
            get
            {
                return this.checkHTTPS;
            }

            set
            {
                this.checkHTTPS = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 2 (weight 9) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckPing
        {
            get
            {
                return this.checkPing;
            }

            set
            {
                this.checkPing = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 3 (weight 27) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckPost
        {
            get
            {
                return this.checkPost;
            }

            set
            {
                this.checkPost = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 4 (weight 81) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckCookie
        {
            get
            {
                return this.checkCookie;
            }

            set
            {
                this.checkCookie = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 5 (weight 243) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckReferer
        {
            get
            {
                return this.checkReferer;
            }

            set
            {
                this.checkReferer = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 6 (weight 729) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckAnonimouse
        {
            get
            {
                return this.checkAnonimouse;
            }

            set
            {
                this.checkAnonimouse = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 7 (weight 2187) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckBlackList
        {
            get
            {
                return this.checkBlackList;
            }

            set
            {
                this.checkBlackList = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 11 (weight 177147) of CheckStates, not digit 8, although the
        /// field is declared before CheckSpeed.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckLatency
        {
            get
            {
                return this.checkLatency;
            }

            set
            {
                this.checkLatency = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 8 (weight 6561) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckSpeed
        {
            get
            {
                return this.checkSpeed;
            }

            set
            {
                this.checkSpeed = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 9 (weight 19683) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckSpamList
        {
            get
            {
                return this.checkSpamList;
            }

            set
            {
                this.checkSpamList = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 10 (weight 59049) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState Check25Port
        {
            get
            {
                return this.check25Port;
            }

            set
            {
                this.check25Port = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 12 (weight 531441) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckElite
        {
            get
            {
                return this.checkElite;
            }

            set
            {
                this.checkElite = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 13 (weight 1594323) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckBan
        {
            get
            {
                return this.checkBan;
            }

            set
            {
                this.checkBan = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 14 (weight 4782969) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState UseSecondRequest
        {
            get
            {
                return this.useSecondRequest;
            }

            set
            {
                this.useSecondRequest = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 15 (weight 14348907) of CheckStates.
        /// </summary>
        [XmlIgnore]
        public CheckState CheckSpam
        {
            get
            {
                return this.checkSpam;
            }

            set
            {
                this.checkSpam = value;
            }
        }

        /// <summary>
        /// Persisted as base-3 digit 16 (weight 43046721) of CheckStates, the highest digit.
        /// </summary>
        [XmlIgnore]
        public CheckState OneCheck
        {
            get
            {
                return this.oneCheck;
            }

            set
            {
                this.oneCheck = value;
            }
        }

        /// <summary>
        /// Packs all seventeen switches into one int, using each CheckState's numeric value as a
        /// base-3 digit, so the XML serializer stores them in one element while the individual
        /// properties are ignored. The rank arguments below fix the digit order, which differs from
        /// the field order (Speed, SpamList, 25Port, then Latency). Changing a rank would therefore
        /// decode previously stored values into the wrong switches. All Indeterminate gives
        /// 2*(3^0+...+3^16) = 3^17-1 = 129140162, which fits in an int.
        /// </summary>
        public int CheckStates
        {
            // Each term is digit * 3^rank. For example, CheckLive Checked (1), CheckHTTPS
            // Indeterminate (2) and all others Unchecked give 1*1 + 2*3 = 7.
            get => new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckLive, 0)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckHTTPS, 1)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckPing, 2)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckPost, 3)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckCookie, 4)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckReferer, 5)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckAnonimouse, 6)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckBlackList, 7)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckSpeed, 8)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckSpamList, 9)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.Check25Port, 10)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckLatency, 11)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckElite, 12)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckBan, 13)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.UseSecondRequest, 14)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.CheckSpam, 15)
                + new Func<CheckState, int, int>((cs, rank) => (int)cs * (int)Math.Pow(3, rank))(this.OneCheck, 16);

            // Each switch is decoded on its own from the same value, so the assignment order below
            // does not matter. For a value of 3^17 or more, the modulo at rank 16 discards
            // everything above the top digit.
            set
            {
                this.CheckLive = new Func<int, int, CheckState>((val, rank) =>
                {
                    // Removes all digits above this rank. For the value 7, rank 0 gives 7 % 3 = 1
                    // and rank 1 gives 7 % 9 = 7.
                    val %= (int)Math.Pow(3, rank + 1);
                    // Math.Pow returns a double, so the quotient is fractional and the cast to
                    // CheckState truncates it. For the value 7, rank 1 gives 7/3 = 2.33, so 2
                    // (Indeterminate), and rank 2 gives 7/9 = 0.78, so 0 (Unchecked), which
                    // matches the encoding example.
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 0);

                this.CheckHTTPS = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 1);

                this.CheckPing = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 2);

                this.CheckPost = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 3);

                this.CheckCookie = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 4);

                this.CheckReferer = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 5);

                this.CheckAnonimouse = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 6);

                this.CheckBlackList = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 7);

                this.CheckSpeed = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 8);

                this.CheckSpamList = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 9);

                this.Check25Port = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 10);

                this.CheckLatency = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 11);

                this.CheckElite = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 12);

                this.CheckBan = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 13);

                this.UseSecondRequest = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 14);

                this.CheckSpam = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 15);

                this.OneCheck = new Func<int, int, CheckState>((val, rank) =>
                {
                    val %= (int)Math.Pow(3, rank + 1);
                    return (CheckState)(val / Math.Pow(3, rank));
                })(value, 16);
            }
        }

        /// <summary>
        /// Выбор протокола проверки прокси
        /// </summary>
        public ProxyType TypeOfProxy
        {
            get
            {
                return this.typeOfProxy;
            }

            set
            {
                this.typeOfProxy = value;
            }
        }

        /// <summary>
        /// Предварительное знание о типе прокси
        /// </summary>
        public ProxyForecast ForecastOfProxy
        {
            get
            {
                return this.proxyForecast;
            }

            set
            {
                this.proxyForecast = value;
            }
        }

        /// <summary>
        /// Excluded from XML; ProxyCheckTimeoutString persists it as a tick count.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? ProxyCheckTimeout
        {
            get
            {
                return this.proxyCheckTimeout;
            }

            set
            {
                this.proxyCheckTimeout = value;
            }
        }

        /// <summary>
        /// Hidden from designers and IntelliSense. It gives the XML serializer the ticks of the
        /// ignored TimeSpan?, so the default 20 seconds is stored as 200,000,000 ticks.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public long? ProxyCheckTimeoutString
        {
            // Null stays null, so an unspecified limit is still unspecified after a save and load.
            get => this.ProxyCheckTimeout?.Ticks;

            // Rebuilds the TimeSpan from ticks (10,000,000 per second), and null clears the limit.
            set => this.ProxyCheckTimeout = value.HasValue ? new TimeSpan?(new TimeSpan(value.Value)) : null;
        }

        /// <summary>
        /// Not ignored, so XML stores it directly; null means "not specified" to Delta and Apply.
        /// </summary>
        public int? CountOfTry
        {
            get
            {
                return this.countOfTry;
            }

            set
            {
                this.countOfTry = value;
            }
        }

        /// <summary>
        /// Excluded from XML; persisted through TimeOutOfTryString.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? TimeOutOfTry
        {
            get
            {
                return this.timeOutOfTry;
            }

            set
            {
                this.timeOutOfTry = value;
            }
        }

        /// <summary>
        /// Tick form for XML; the default 30 seconds becomes 300,000,000.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public long? TimeOutOfTryString
        {
            get => this.TimeOutOfTry?.Ticks;

            set => this.TimeOutOfTry = value.HasValue ? new TimeSpan?(new TimeSpan(value.Value)) : null;
        }

        /// <summary>
        /// Excluded from XML; persisted through SecondRequestTimeString.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? SecondRequestTime
        {
            get
            {
                return this.secondRequestTime;
            }

            set
            {
                this.secondRequestTime = value;
            }
        }

        /// <summary>
        /// The default zero duration is stored as 0 ticks, which stays distinct from null (not
        /// specified).
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public long? SecondRequestTimeString
        {
            get => this.SecondRequestTime?.Ticks;

            set => this.SecondRequestTime = value.HasValue ? new TimeSpan?(new TimeSpan(value.Value)) : null;
        }

        /// <summary>
        /// Excluded from XML; persisted through WaitTimeoutString.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? WaitTimeout
        {
            get
            {
                return this.waitTimeout;
            }

            set
            {
                this.waitTimeout = value;
            }
        }

        /// <summary>
        /// Tick form for XML; the default 15 minutes becomes 9,000,000,000, which is beyond int
        /// range, hence long?.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public long? WaitTimeoutString
        {
            get => this.WaitTimeout?.Ticks;

            set => this.WaitTimeout = value.HasValue ? new TimeSpan?(new TimeSpan(value.Value)) : null;
        }

        /// <summary>
        /// Excluded from XML; persisted through RecheckTimeoutString.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? RecheckTimeout
        {
            get
            {
                return this.recheckTimeout;
            }

            set
            {
                this.recheckTimeout = value;
            }
        }

        /// <summary>
        /// Tick form for XML; the default 5 minutes becomes 3,000,000,000.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public long? RecheckTimeoutString
        {
            get => this.RecheckTimeout?.Ticks;

            set => this.RecheckTimeout = value.HasValue ? new TimeSpan?(new TimeSpan(value.Value)) : null;
        }

        /// <summary>
        /// Null in a fresh instance; the presets fill it, and Apply keeps the target's address when
        /// the overlay's is null.
        /// </summary>
        public string AddressBan
        {
            get
            {
                return this.addressBan;
            }

            set
            {
                this.addressBan = value;
            }
        }

        /// <summary>
        /// True only when all six of these switches are Unchecked. Indeterminate counts as set, so
        /// a freshly constructed instance, with everything Indeterminate, is not empty. The other
        /// eleven switches, such as CheckPing and CheckCookie, are not considered.
        /// </summary>
        public bool EmptyCheck => this.CheckLive == CheckState.Unchecked
                && this.CheckPost == CheckState.Unchecked
                && this.CheckBan == CheckState.Unchecked
                && this.CheckHTTPS == CheckState.Unchecked
                && this.CheckSpeed == CheckState.Unchecked
                && this.CheckSpam == CheckState.Unchecked;

        /// <summary>
        /// Строка из GUID'ов с завершающим (в том числе единственным) ;
        /// Для каждого GUID должен быть 0(не проверять) или 1(проверять), иначе стоявший rule будет удалён
        /// Выбор через PeekRules (он ориентируется на текст из CheckRulesString, от текста идёт вычленение)
        /// </summary>
        public string CheckRulesString
        {
            // Two formats are in use: Normalize and Apply write bare "guid;" entries, while Delta
            // writes "guid:0;" or "guid:1;".
            get
            {
                return this.checkRuleS;
            }

            set
            {
                this.checkRuleS = value;
            }
        }

        /// <summary>
        /// Порядок оценки dnsbl баз в зависимости от их положения в списке
        /// </summary>
        public List<string> DnsblBases
        {
            // The list is returned by reference. Delta assigns a new list rather than editing the
            // existing one.
            get
            {
                return this.dnsblBases;
            }

            set
            {
                this.dnsblBases = value;
            }
        }

        /// <summary>
        /// Таймаут проверки прокси с помощью DNSBL
        /// </summary>
        public int DnsblTimeout
        {
            get
            {
                return this.dnsblTimeout;
            }

            // Clamps into 5..20: 3 becomes 5, 25 becomes 20 and 12 stays 12. The presets assign 0
            // and therefore end up at 5.
            set
            {
                if (value < 5)
                {
                    this.dnsblTimeout = 5;
                    return;
                }

                if (value > 20)
                {
                    this.dnsblTimeout = 20;
                    return;
                }

                this.dnsblTimeout = value;
            }
        }

        #endregion Свойства

        /// <summary>
        /// Every switch, the proxy type and the forecast start as Indeterminate, and CountOfTry and
        /// AddressBan start as null. The time limits, however, are concrete values. So a bare
        /// instance used as Apply's overlay still overrides the target's limits; only Delta output
        /// carries nulls where the inputs differ.
        /// </summary>
        public ProxySettings()
        {
            this.CheckLive = CheckState.Indeterminate;
            this.CheckHTTPS = CheckState.Indeterminate;
            this.CheckPing = CheckState.Indeterminate;
            this.CheckPost = CheckState.Indeterminate;
            this.CheckCookie = CheckState.Indeterminate;
            this.CheckReferer = CheckState.Indeterminate;
            this.CheckAnonimouse = CheckState.Indeterminate;
            this.CheckBlackList = CheckState.Indeterminate;
            this.CheckSpeed = CheckState.Indeterminate;
            this.CheckSpamList = CheckState.Indeterminate;
            this.Check25Port = CheckState.Indeterminate;
            this.CheckLatency = CheckState.Indeterminate;
            this.CheckElite = CheckState.Indeterminate;
            this.CheckBan = CheckState.Indeterminate;
            this.UseSecondRequest = CheckState.Indeterminate;
            this.CheckSpam = CheckState.Indeterminate;
            this.TypeOfProxy = ProxyType.Indeterminate;
            this.ForecastOfProxy = ProxyForecast.Indeterminate;
            this.OneCheck = CheckState.Indeterminate;
            this.CountOfTry = null;
            this.AddressBan = null;
            // The arguments are TimeSpan(days, hours, minutes, seconds): a 20 s check timeout, 30
            // s per try, a 15 min wait, a 5 min recheck and a zero second-request time.
            this.ProxyCheckTimeout = new TimeSpan(0, 0, 0, 20);
            this.TimeOutOfTry = new TimeSpan(0, 0, 0, 30);
            this.WaitTimeout = new TimeSpan(0, 0, 15, 0);
            this.RecheckTimeout = new TimeSpan(0, 0, 5, 0);
            this.SecondRequestTime = new TimeSpan(0, 0, 0, 0);
            this.CheckRulesString = string.Empty;
            this.DnsblBases = new List<string>();
            // Within the clamp range, so 5 is stored unchanged.
            this.DnsblTimeout = 5;
        }

        /// <summary>
        /// Учитывает только rule guid
        /// </summary>
        public static ProxySettings Normalize(ProxySettings settings)
        {
            // Works on a clone, so the caller's instance keeps its rule string. The other settings
            // are whatever Clone copies, and only the rule string is rewritten.
            ProxySettings normalSettings = settings.Clone();
            StringBuilder rules = new StringBuilder();
            normalSettings.CheckRulesString = "";

            // A GUID is kept when its state is "0" or when the entry does not split into exactly
            // two parts. States "1", "2" and any other state are dropped, as are entries whose
            // first part is not a GUID. For example, with three valid GUIDs, "g1:0;g2:1;g3;"
            // becomes "g1;g3;".
            foreach (string rule in settings.CheckRulesString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ss = rule.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                Guid guid;
                // The output uses Guid.ToString(), the lowercase hyphenated form, so braces or
                // uppercase in the input do not survive.
                if (Guid.TryParse(ss[0], out guid))
                {
                    if (ss.Count() == 2)
                    {
                        switch (ss[1])
                        {
                            case "0":
                                rules.Append($"{guid.ToString()};");
                                break;

                            case "1":
                                // States "1" and "2", and any unlisted state, append nothing, so
                                // the GUID disappears from the normalized string.
                                break;

                            case "2":
                                break;
                        }
                    }
                    else
                    {
                        rules.Append($"{guid.ToString()};");
                    }
                }
            }
            normalSettings.CheckRulesString = rules.ToString();

            return normalSettings;
        }

        /// <summary>
        /// Разница заданных в settings1 и settings2
        /// </summary>
        /// <returns>
        /// ProxyCheck_Controls = null.
        /// ProxyCheck_Controls_One = Rules без идентичных, + CheckState для идентичных 
        /// </returns>
        public static ProxySettings Delta(ProxySettings settings1, ProxySettings settings2)
        {
            // Each switch keeps the common value when both inputs agree and becomes Indeterminate
            // otherwise: Checked with Checked gives Checked, while Checked with Unchecked gives
            // Indeterminate. The -1 cast for TypeOfProxy and ForecastOfProxy is their
            // Indeterminate member.
            ProxySettings deltaSettings = new ProxySettings()
            {
                CheckLive = (CheckState)(settings1.CheckLive == settings2.CheckLive ? (int)settings1.CheckLive : (int)CheckState.Indeterminate),
                CheckHTTPS = (CheckState)(settings1.CheckHTTPS == settings2.CheckHTTPS ? (int)settings1.CheckHTTPS : (int)CheckState.Indeterminate),
                CheckPing = (CheckState)(settings1.CheckPing == settings2.CheckPing ? (int)settings1.CheckPing : (int)CheckState.Indeterminate),
                CheckPost = (CheckState)(settings1.CheckPost == settings2.CheckPost ? (int)settings1.CheckPost : (int)CheckState.Indeterminate),
                CheckCookie = (CheckState)(settings1.CheckCookie == settings2.CheckCookie ? (int)settings1.CheckCookie : (int)CheckState.Indeterminate),
                CheckReferer = (CheckState)(settings1.CheckReferer == settings2.CheckReferer ? (int)settings1.CheckReferer : (int)CheckState.Indeterminate),
                CheckAnonimouse = (CheckState)(settings1.CheckAnonimouse == settings2.CheckAnonimouse ? (int)settings1.CheckAnonimouse : (int)CheckState.Indeterminate),
                CheckBlackList = (CheckState)(settings1.CheckBlackList == settings2.CheckBlackList ? (int)settings1.CheckBlackList : (int)CheckState.Indeterminate),
                CheckSpeed = (CheckState)(settings1.CheckSpeed == settings2.CheckSpeed ? (int)settings1.CheckSpeed : (int)CheckState.Indeterminate),
                CheckLatency = (CheckState)(settings1.CheckLatency == settings2.CheckLatency ? (int)settings1.CheckLatency : (int)CheckState.Indeterminate),
                CheckSpamList = (CheckState)(settings1.CheckSpamList == settings2.CheckSpamList ? (int)settings1.CheckSpamList : (int)CheckState.Indeterminate),
                Check25Port = (CheckState)(settings1.Check25Port == settings2.Check25Port ? (int)settings1.Check25Port : (int)CheckState.Indeterminate),
                CheckElite = (CheckState)(settings1.CheckElite == settings2.CheckElite ? (int)settings1.CheckElite : (int)CheckState.Indeterminate),
                CheckBan = (CheckState)(settings1.CheckBan == settings2.CheckBan ? (int)settings1.CheckBan : (int)CheckState.Indeterminate),
                UseSecondRequest = (CheckState)(settings1.UseSecondRequest == settings2.UseSecondRequest ? (int)settings1.UseSecondRequest : (int)CheckState.Indeterminate),
                CheckSpam = (CheckState)(settings1.CheckSpam == settings2.CheckSpam ? (int)settings1.CheckSpam : (int)CheckState.Indeterminate),
                OneCheck = (CheckState)(settings1.OneCheck == settings2.OneCheck ? (int)settings1.OneCheck : (int)CheckState.Indeterminate),

                TypeOfProxy = (ProxyType)(settings1.TypeOfProxy == settings2.TypeOfProxy ? (int)settings1.TypeOfProxy : -1),
                ForecastOfProxy = (ProxyForecast)(settings1.ForecastOfProxy == settings2.ForecastOfProxy ? (int)settings1.ForecastOfProxy : -1),
            };

            // Differing nullable values become null, which Apply reads as "not specified". Two
            // nulls compare equal and stay null.
            deltaSettings.ProxyCheckTimeout = settings1.ProxyCheckTimeout == settings2.ProxyCheckTimeout ? settings1.ProxyCheckTimeout : null;
            deltaSettings.CountOfTry = settings1.CountOfTry == settings2.CountOfTry ? settings1.CountOfTry : null;
            deltaSettings.TimeOutOfTry = settings1.TimeOutOfTry == settings2.TimeOutOfTry ? settings1.TimeOutOfTry : null;
            deltaSettings.WaitTimeout = settings1.WaitTimeout == settings2.WaitTimeout ? settings1.WaitTimeout : null;
            deltaSettings.RecheckTimeout = settings1.RecheckTimeout == settings2.RecheckTimeout ? settings1.RecheckTimeout : null;
            // String == is ordinal, so addresses that differ only in case count as different and
            // yield null.
            deltaSettings.AddressBan = settings1.AddressBan == settings2.AddressBan ? settings1.AddressBan : null;
            deltaSettings.SecondRequestTime = settings1.SecondRequestTime == settings2.SecondRequestTime ? settings1.SecondRequestTime : null;
            // DnsblTimeout is not nullable, so a mismatch falls back to 5, the lower clamp bound.
            deltaSettings.DnsblTimeout = settings1.DnsblTimeout == settings2.DnsblTimeout ? settings1.DnsblTimeout : 5;

            #region Rules

            // An alias of deltaSettings, not a copy; assigning CheckRulesString here sets it on
            // the returned object.
            ProxySettings deltaSettings_Rule = deltaSettings;

            StringBuilder deltaSettings_Rule_StringBuilder = new StringBuilder();
            List<string> deltaSettings_Rule_Guids = new List<string>();

            deltaSettings_Rule.CheckRulesString = "";

            #region Предварительная подготовка объектов

            // Splits each rule string into GUID text and, when present, state text. The first
            // entry alone decides whether states exist: "g1:0;g2:1;" has states, while "g1;g2;"
            // does not.
            string[] rules1 = settings1.CheckRulesString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            string[] rules1_guids = rules1.Select(o => o.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[0]).ToArray();
            bool rules1_hasCheckState = rules1.Length > 0 && rules1.First().Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries).Length == 2;
            string[] rules1_states = rules1_hasCheckState ? rules1.Select(o => o.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[1]).ToArray() : new string[0];

            string[] rules2 = settings2.CheckRulesString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            string[] rules2_guids = rules2.Select(o => o.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[0]).ToArray();
            bool rules2_hasCheckState = rules2.Length > 0 && rules2.First().Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries).Length == 2;
            string[] rules2_states = rules2_hasCheckState ? rules2.Select(o => o.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[1]).ToArray() : new string[0];

            #endregion Предварительная подготовка объектов

            // Each GUID from settings1 is emitted in settings1's order. It gets :0 when settings2
            // also lists it and settings1 has no states or marked it "0", and :1 otherwise. For
            // example, settings1 "a;b;" and settings2 "b;c;" give "a:1;b:0;" after this loop.
            for (int i = 0; i < rules1_guids.Length; i++)
            {
                string guid = rules1_guids[i];
                deltaSettings_Rule_Guids.Add(guid);
                deltaSettings_Rule_StringBuilder.Append(guid);
                deltaSettings_Rule_StringBuilder.Append(rules2_guids.Contains(guid)
                    && (!rules1_hasCheckState || rules1_states[i].Equals("0"))
                    ? ":0;" : ":1;");
            }
            // Adds the GUIDs that only settings2 lists. They are absent from settings1, so the
            // Contains test fails and each gets :1, which ends the example as "a:1;b:0;c:1;".
            for (int i = 0; i < rules2_guids.Length; i++)
            {
                string guid = rules2_guids[i];
                if (!deltaSettings_Rule_Guids.Contains(guid))
                {
                    deltaSettings_Rule_StringBuilder.Append(guid);
                    deltaSettings_Rule_StringBuilder.Append(rules1_guids.Contains(guid)
                        && (!rules2_hasCheckState || rules2_states[i].Equals("0"))
                        ? ":0;" : ":1;");
                }
            }

            // Delta output always carries states, so the next Delta call in the list fold reads
            // them. Comparing "a:1;b:0;c:1;" with "a;b;" gives "a:1;b:0;c:1;" again, so a GUID
            // keeps :0 only while every compared settings lists it.
            deltaSettings_Rule.CheckRulesString = deltaSettings_Rule_StringBuilder.ToString();

            #endregion Rules

            #region DNSBL

            // Another alias of deltaSettings, so the list assigned below lands on the returned
            // object.
            ProxySettings deltaSettings_DNSBL = deltaSettings;

            List<string> dnsblBasesForOne = new List<string>();

            // Takes the intersection in settings1's order; a base repeated in settings1 is added
            // each time it occurs.
            foreach (string dnsblBase in settings1.DnsblBases)
            {
                if (settings2.DnsblBases.Contains(dnsblBase))
                {
                    dnsblBasesForOne.Add(dnsblBase);
                }
            }
            deltaSettings_DNSBL.DnsblBases = dnsblBasesForOne;

            #endregion DNSBL

            return deltaSettings;
        }

        /// <summary>
        /// Вычисление общей разницы
        /// </summary>
        /// <exception cref="ArgumentNullException">Сслка на список нулевая</exception>
        /// <exception cref="ArgumentException">Список пуст</exception>
        public static ProxySettings Delta(List<ProxySettings> settingsList)
        {
            if (settingsList == null)
            {
                throw new ArgumentNullException(nameof(settingsList));
            }
            if (settingsList.Count == 0)
            {
                throw new ArgumentException(CommonTypesStringResources.settingslist_должен_содержать_хот);
            }

            // With one element, the list's own instance is returned, not a copy. With more, the
            // settings fold from the left as Delta(Delta(s0, s1), s2) and so on, so a value
            // survives only when every entry agrees on it.
            ProxySettings deltaSettings = settingsList[0];
            for (int i = 1; i < settingsList.Count; i++)
            {
                deltaSettings = Delta(deltaSettings, settingsList[i]);
            }
            return deltaSettings;
        }

        /// <summary>
        /// Применить <paramref name="settingsApplication"/> к настройкам <paramref name="settingsFor"/>
        /// </summary>
        public static ProxySettings Apply(ProxySettings settingsFor, ProxySettings settingsApplication)
        {
            // Each switch, the proxy type and the forecast come from settingsApplication unless it
            // is Indeterminate, in which case settingsFor's value stays. The nullable values use
            // ?? the same way. DnsblTimeout and DnsblBases, by contrast, are always taken from
            // settingsApplication.
            ProxySettings resultSettings = new ProxySettings()
            {
                CheckLive = settingsApplication.CheckLive != CheckState.Indeterminate ? settingsApplication.CheckLive : settingsFor.CheckLive,
                CheckHTTPS = settingsApplication.CheckHTTPS != CheckState.Indeterminate ? settingsApplication.CheckHTTPS : settingsFor.CheckHTTPS,
                CheckPing = settingsApplication.CheckPing != CheckState.Indeterminate ? settingsApplication.CheckPing : settingsFor.CheckPing,
                CheckPost = settingsApplication.CheckPost != CheckState.Indeterminate ? settingsApplication.CheckPost : settingsFor.CheckPost,
                CheckCookie = settingsApplication.CheckCookie != CheckState.Indeterminate ? settingsApplication.CheckCookie : settingsFor.CheckCookie,
                CheckReferer = settingsApplication.CheckReferer != CheckState.Indeterminate ? settingsApplication.CheckReferer : settingsFor.CheckReferer,
                CheckAnonimouse = settingsApplication.CheckAnonimouse != CheckState.Indeterminate ? settingsApplication.CheckAnonimouse : settingsFor.CheckAnonimouse,
                CheckBlackList = settingsApplication.CheckBlackList != CheckState.Indeterminate ? settingsApplication.CheckBlackList : settingsFor.CheckBlackList,
                CheckSpeed = settingsApplication.CheckSpeed != CheckState.Indeterminate ? settingsApplication.CheckSpeed : settingsFor.CheckSpeed,
                CheckLatency = settingsApplication.CheckLatency != CheckState.Indeterminate ? settingsApplication.CheckLatency : settingsFor.CheckLatency,
                CheckSpamList = settingsApplication.CheckSpamList != CheckState.Indeterminate ? settingsApplication.CheckSpamList : settingsFor.CheckSpamList,
                Check25Port = settingsApplication.Check25Port != CheckState.Indeterminate ? settingsApplication.Check25Port : settingsFor.Check25Port,
                CheckElite = settingsApplication.CheckElite != CheckState.Indeterminate ? settingsApplication.CheckElite : settingsFor.CheckElite,
                CheckBan = settingsApplication.CheckBan != CheckState.Indeterminate ? settingsApplication.CheckBan : settingsFor.CheckBan,
                UseSecondRequest = settingsApplication.UseSecondRequest != CheckState.Indeterminate ? settingsApplication.UseSecondRequest : settingsFor.UseSecondRequest,
                CheckSpam = settingsApplication.CheckSpam != CheckState.Indeterminate ? settingsApplication.CheckSpam : settingsFor.CheckSpam,
                OneCheck = settingsApplication.OneCheck != CheckState.Indeterminate ? settingsApplication.OneCheck : settingsFor.OneCheck,

                TypeOfProxy = settingsApplication.TypeOfProxy != ProxyType.Indeterminate ? settingsApplication.TypeOfProxy : settingsFor.TypeOfProxy,
                ForecastOfProxy = settingsApplication.ForecastOfProxy != ProxyForecast.Indeterminate ? settingsApplication.ForecastOfProxy : settingsFor.ForecastOfProxy,

                ProxyCheckTimeout = settingsApplication.ProxyCheckTimeout ?? settingsFor.ProxyCheckTimeout,
                CountOfTry = settingsApplication.CountOfTry ?? settingsFor.CountOfTry,
                TimeOutOfTry = settingsApplication.TimeOutOfTry ?? settingsFor.TimeOutOfTry,
                WaitTimeout = settingsApplication.WaitTimeout ?? settingsFor.WaitTimeout,
                RecheckTimeout = settingsApplication.RecheckTimeout ?? settingsFor.RecheckTimeout,
                AddressBan = settingsApplication.AddressBan ?? settingsFor.AddressBan,
                SecondRequestTime = settingsApplication.SecondRequestTime ?? settingsFor.SecondRequestTime,
                #region DNSBL
                DnsblTimeout = settingsApplication.DnsblTimeout
                #endregion
            };

            #region Rules

            StringBuilder stringBuilder = new StringBuilder();
            // Cleared first; it is filled only from the overlay's rules further down.
            resultSettings.CheckRulesString = "";

            // settingsFor's entries are kept as raw text, including any state suffix, for the
            // exact-text match below.
            string[] rules = settingsFor.CheckRulesString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            // Only settingsApplication's rules decide the result, so a GUID that only settingsFor
            // lists is not carried over. Entries that do not split into exactly two non-empty
            // parts around ':' are skipped.
            foreach (string rule in settingsApplication.CheckRulesString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] r = rule.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                Guid guid;
                if (r.Count() == 2 && Guid.TryParse(r[0], out guid))
                {
                    switch (r[1])
                    {
                        // State 0, which Delta gives to GUIDs that every compared settings listed,
                        // always keeps the GUID.
                        case "0":
                            stringBuilder.Append($"{guid.ToString()};");
                            break;

                        case "1":
                            // State 1 keeps the GUID only if settingsFor has an entry whose full
                            // text equals the GUID text. For example, "g2" matches "g2" but not
                            // "g2:0".
                            if (rules.Contains(r[0]))
                            {
                                stringBuilder.Append($"{guid.ToString()};");
                            }
                            break;

                        // State 2, like any state not listed in this switch, drops the GUID.
                        case "2":
                            break;
                    }
                }
            }
            // The result holds bare "guid;" entries, the same form Normalize writes.
            resultSettings.CheckRulesString = stringBuilder.ToString();

            #endregion Rules

            #region DNSBL

            // Takes the overlay's list through the Clones extension; settingsFor's bases are not
            // consulted.
            resultSettings.DnsblBases = settingsApplication.DnsblBases.Clones();

            #endregion DNSBL

            return resultSettings;
        }

        /// <summary>
        /// Задать преднастроенный тип из из <see cref="ProvidedProxyTypeEnum"/>
        /// </summary>
        public static ProxySettings CreatePredefined(ProvidedProxyTypeEnum type)
        {
            // Public and the default case share the same switches (Live, HTTPS, Post, Cookie,
            // Referer, Anonimouse, Latency and Elite checked) and differ only in
            // ProxyCheckTimeout, 20 s against 10 s. In every preset, DnsblTimeout = 0 is clamped
            // to 5 by the setter.
            switch (type)
            {
                case ProvidedProxyTypeEnum.Public:
                    return new ProxySettings()
                    {
                        ProxyCheckTimeout = new TimeSpan(0, 0, 0, 20),
                        CountOfTry = 1,
                        TimeOutOfTry = new TimeSpan(0, 0, 0, 30),
                        WaitTimeout = new TimeSpan(0, 0, 15, 0),
                        RecheckTimeout = new TimeSpan(0, 0, 5, 0),
                        SecondRequestTime = new TimeSpan(0, 0, 0, 0),
                        AddressBan = "http://www.google.com/search?q=test",
                        CheckLive = CheckState.Checked,
                        CheckHTTPS = CheckState.Checked,
                        CheckPing = CheckState.Unchecked,
                        CheckPost = CheckState.Checked,
                        CheckCookie = CheckState.Checked,
                        CheckReferer = CheckState.Checked,
                        CheckAnonimouse = CheckState.Checked,
                        CheckBlackList = CheckState.Unchecked,
                        CheckSpeed = CheckState.Unchecked,
                        CheckLatency = CheckState.Checked,
                        CheckSpamList = CheckState.Unchecked,
                        Check25Port = CheckState.Unchecked,
                        CheckElite = CheckState.Checked,
                        CheckBan = CheckState.Unchecked,
                        UseSecondRequest = CheckState.Unchecked,
                        CheckSpam = CheckState.Unchecked,
                        OneCheck = CheckState.Unchecked,
                        TypeOfProxy = ProxyType.HTTP,
                        ForecastOfProxy = ProxyForecast.Optimistic,
                        CheckRulesString = "",
                        DnsblBases = new List<string>(),
                        DnsblTimeout = 0
                    };

                // Same switches as Public, but with a 10 s check timeout, a 5 min wait and the
                // Pessimistic forecast.
                case ProvidedProxyTypeEnum.Purchased:
                    return new ProxySettings()
                    {
                        ProxyCheckTimeout = new TimeSpan(0, 0, 0, 10),
                        CountOfTry = 1,
                        TimeOutOfTry = new TimeSpan(0, 0, 0, 30),
                        WaitTimeout = new TimeSpan(0, 0, 5, 0),
                        RecheckTimeout = new TimeSpan(0, 0, 5, 0),
                        SecondRequestTime = new TimeSpan(0, 0, 0, 0),
                        AddressBan = "http://www.google.com/search?q=test",
                        CheckLive = CheckState.Checked,
                        CheckHTTPS = CheckState.Checked,
                        CheckPing = CheckState.Unchecked,
                        CheckPost = CheckState.Checked,
                        CheckCookie = CheckState.Checked,
                        CheckReferer = CheckState.Checked,
                        CheckAnonimouse = CheckState.Checked,
                        CheckBlackList = CheckState.Unchecked,
                        CheckSpeed = CheckState.Unchecked,
                        CheckLatency = CheckState.Checked,
                        CheckSpamList = CheckState.Unchecked,
                        Check25Port = CheckState.Unchecked,
                        CheckElite = CheckState.Checked,
                        CheckBan = CheckState.Unchecked,
                        UseSecondRequest = CheckState.Unchecked,
                        CheckSpam = CheckState.Unchecked,
                        OneCheck = CheckState.Unchecked,
                        TypeOfProxy = ProxyType.HTTP,
                        ForecastOfProxy = ProxyForecast.Pessimistic,
                        CheckRulesString = "",
                        DnsblBases = new List<string>(),
                        DnsblTimeout = 0
                    };

                // Unchecks every switch except CheckBan, with a 10 s check timeout, a 5 min wait
                // and the Optimistic forecast.
                case ProvidedProxyTypeEnum.ForGoogle:
                    return new ProxySettings()
                    {
                        ProxyCheckTimeout = new TimeSpan(0, 0, 0, 10),
                        CountOfTry = 1,
                        TimeOutOfTry = new TimeSpan(0, 0, 0, 30),
                        WaitTimeout = new TimeSpan(0, 0, 5, 0),
                        RecheckTimeout = new TimeSpan(0, 0, 5, 0),
                        SecondRequestTime = new TimeSpan(0, 0, 0, 0),
                        AddressBan = "http://www.google.com/search?q=test",
                        CheckLive = CheckState.Unchecked,
                        CheckHTTPS = CheckState.Unchecked,
                        CheckPing = CheckState.Unchecked,
                        CheckPost = CheckState.Unchecked,
                        CheckCookie = CheckState.Unchecked,
                        CheckReferer = CheckState.Unchecked,
                        CheckAnonimouse = CheckState.Unchecked,
                        CheckBlackList = CheckState.Unchecked,
                        CheckSpeed = CheckState.Unchecked,
                        CheckLatency = CheckState.Unchecked,
                        CheckSpamList = CheckState.Unchecked,
                        Check25Port = CheckState.Unchecked,
                        CheckElite = CheckState.Unchecked,
                        CheckBan = CheckState.Checked,
                        UseSecondRequest = CheckState.Unchecked,
                        CheckSpam = CheckState.Unchecked,
                        OneCheck = CheckState.Unchecked,
                        TypeOfProxy = ProxyType.HTTP,
                        ForecastOfProxy = ProxyForecast.Optimistic,
                        CheckRulesString = "",
                        DnsblBases = new List<string>(),
                        DnsblTimeout = 0
                    };

                // Reached for any value not matched by the three cases above.
                default:
                    return new ProxySettings()
                    {
                        ProxyCheckTimeout = new TimeSpan(0, 0, 0, 10),
                        CountOfTry = 1,
                        TimeOutOfTry = new TimeSpan(0, 0, 0, 30),
                        WaitTimeout = new TimeSpan(0, 0, 15, 0),
                        RecheckTimeout = new TimeSpan(0, 0, 5, 0),
                        SecondRequestTime = new TimeSpan(0, 0, 0, 0),
                        AddressBan = "http://www.google.com/search?q=test",
                        CheckLive = CheckState.Checked,
                        CheckHTTPS = CheckState.Checked,
                        CheckPing = CheckState.Unchecked,
                        CheckPost = CheckState.Checked,
                        CheckCookie = CheckState.Checked,
                        CheckReferer = CheckState.Checked,
                        CheckAnonimouse = CheckState.Checked,
                        CheckBlackList = CheckState.Unchecked,
                        CheckSpeed = CheckState.Unchecked,
                        CheckLatency = CheckState.Checked,
                        CheckSpamList = CheckState.Unchecked,
                        Check25Port = CheckState.Unchecked,
                        CheckElite = CheckState.Checked,
                        CheckBan = CheckState.Unchecked,
                        UseSecondRequest = CheckState.Unchecked,
                        CheckSpam = CheckState.Unchecked,
                        OneCheck = CheckState.Unchecked,
                        TypeOfProxy = ProxyType.HTTP,
                        ForecastOfProxy = ProxyForecast.Optimistic,
                        CheckRulesString = "",
                        DnsblBases = new List<string>(),
                        DnsblTimeout = 0
                    };
            }
        }

        /// <summary>
        /// Copies all seventeen switches in one step through the CheckStates round trip, which
        /// restores each switch exactly as long as it holds Unchecked, Checked or Indeterminate.
        /// Scalar and nullable values are assigned directly, the rule string is shared as an
        /// immutable string, and DnsblBases goes through the Clones extension.
        /// </summary>
        public ProxySettings Clone()
        {
            return new ProxySettings()
            {
                CheckStates = this.CheckStates,

                TypeOfProxy = this.TypeOfProxy,
                ForecastOfProxy = this.ForecastOfProxy,

                ProxyCheckTimeout = this.ProxyCheckTimeout,
                CountOfTry = this.CountOfTry,
                TimeOutOfTry = this.TimeOutOfTry,
                WaitTimeout = this.WaitTimeout,
                RecheckTimeout = this.RecheckTimeout,
                SecondRequestTime = this.SecondRequestTime,
                AddressBan = this.AddressBan,

                CheckRulesString = this.CheckRulesString,

                DnsblBases = this.DnsblBases.Clones(),
                DnsblTimeout = this.DnsblTimeout

            };
        }

        /// <summary>
        /// Indeterminate (-1) means "not specified" for Delta and Apply. The other members are
        /// numbered from 0, so Auto is also default(ProxyType).
        /// </summary>
        public enum ProxyType
        {
            Indeterminate = -1,
            Auto,
            HTTP,
            SOCKS4,
            SOCKS5
        }

        /// <summary>
        /// Indeterminate (-1) means "not specified"; Optimistic is 0 and therefore
        /// default(ProxyForecast).
        /// </summary>
        public enum ProxyForecast
        {
            Indeterminate = -1,
            Optimistic,
            Pessimistic
        }
    }
}
