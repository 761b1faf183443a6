/*
 * Runs the check of one proxy as a step-by-step state machine that drives a CurlWrapper. Next
 * picks the next pending phase and calls Init, which replaces Curl with a wrapper set up for
 * exactly one request and records the request kind in _state. After that request runs, Analize
 * reads the response and writes findings into Data, and the next Next call turns those findings
 * into PropState results. Calls must therefore alternate Next, request, Analize until IsDone
 * returns true. The phases are liveness (with an HTTP, SOCKS4, SOCKS5 fallback when the type is
 * unknown), HTTPS, POST, speed, ban, DNSBL and custom rules, and each phase waits until the
 * earlier ones are resolved. Settings, host addresses and rules are static and shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using CommonTypes;
using System.Windows.Forms;

namespace DllCheckingProcessor.Checking
{
    /// <summary>
    /// Holds the state of one proxy's check across many requests. Data must be assigned before
    /// Next, Init or Analize run, because the constructor leaves it null.
    /// </summary>
    public class ProxyStateContainer
    {
        public ProxyStateContainer()
        {
            // A wrapper exists from the start so that Init can dispose the current one without a
            // null check, even on its first call.
            Curl = new CurlWrapper();

            FirstRequest = true;
            Newbie = true;
            SecondRequest = false;
            Alive = false;
            KnowType = false;
            // Until Init picks a protocol, NextHttps and NextPost treat the proxy as HTTP.
            CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.HTTP;

            // Every phase starts as DontKnow, so Next's completion test cannot pass until each
            // phase has set its own result.
            Post = PropState.DontKnow;
            Https = PropState.DontKnow;
            Ban = PropState.DontKnow;
            Spam = PropState.DontKnow;
            Speed = PropState.DontKnow;
            Additional = new List<PropState>();
            AdditionalIds = new List<Guid>();

            // An index of -1 means no custom rule is waiting for its result. NextAdditional
            // records a result only when the index is 0 or more.
            AdditionalRuleIndex = -1;
            AdditionalRuleValue = false;
            AdditionalRuleId = Guid.Empty;

            Done = false;
            AddressHttp = string.Empty;
            AddressHttps = string.Empty;
            AddressFile = string.Empty;
            AddressBan = string.Empty;
            AddressSpam = string.Empty;

            LastDownloadPage = new DateTime();
            // With no time set, IsMayWork answers with SecondRequest for a live proxy whose
            // settings ask for a second request.
            SecondRequestTime = null;
        }

        #region PROPERTIES
        public CurlWrapper Curl { get; set; }

        public string AddressHttp { get; set; }
        public string AddressHttps { get; set; }
        public string AddressFile { get; set; }
        public string AddressBan { get; set; }
        public string AddressSpam { get; set; }
        public string UserAgent { get; set; }


        public ProxyData Data { get; set; }

        /// <summary>
        /// These three static members are shared by all instances. Analize reads RegExpForIp and
        /// HostIPs, and Init, NextAdditional and Analize look up rule ids in CheckRules, so they
        /// must be set before any check runs.
        /// </summary>
        public static CheckingProcessorSettings CpSettings { get; set; }
        public static CheckingProcessorState CpState { get; set; }
        public static List<CheckRuleData> CheckRules { get; set; }

        /// <summary>
        /// While true, the next ChangeAlive call copies its result into Alive and Data.Alive and
        /// then clears the flag. Later ChangeAlive calls leave liveness alone.
        /// </summary>
        private bool FirstRequest { get; set; }
        /// <summary>
        /// True means Next goes through NextNewbie, and the next Init reloads the rule list and
        /// takes the protocol from settings instead of from the previous wrapper.
        /// </summary>
        private bool Newbie { get; set; }
        /// <summary>
        /// Becomes true once a live result has scheduled the repeat check, so the schedule happens
        /// only once.
        /// </summary>
        private bool SecondRequest { get; set; }
        private DateTime? SecondRequestTime { get; set; }

        private bool Alive { get; set; }

        /// <summary>
        /// True when the protocol is fixed by settings or carried over from a live result. While
        /// false, a dead result makes Init move on to the next protocol.
        /// </summary>
        private bool KnowType { get; set; }
        /// <summary>
        /// Kept in step with Curl.ProxyType by Init: 0 maps to HTTP, 4 to SOCKS4 and 5 to SOCKS5.
        /// </summary>
        private CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4 CurlType { get; set; }
        private DateTime LastDownloadPage { get; set; }

        private string Page { get; set; }

        /// <summary>
        /// Tri-state result of a phase. DontKnow means the phase is still pending and blocks the
        /// phases after it.
        /// </summary>
        private enum PropState
        {
            False,
            DontKnow,
            True
        }

        private PropState Post { get; set; }
        private PropState Https { get; set; }
        private PropState Ban { get; set; }
        private PropState Spam { get; set; }
        private PropState Speed { get; set; }
        /// <summary>
        /// Additional and AdditionalIds are filled together, so index i of both lists refers to the
        /// same rule id from the settings string.
        /// </summary>
        private List<PropState> Additional { get; set; }
        private List<Guid> AdditionalIds { get; set; }
        /// <summary>
        /// The rule currently being requested. Analize stores its outcome in AdditionalRuleValue,
        /// and NextAdditional copies it into Additional[AdditionalRuleIndex] on the next pass.
        /// </summary>
        private Guid AdditionalRuleId { get; set; }
        private int AdditionalRuleIndex { get; set; }
        private bool AdditionalRuleValue { get; set; }

        /// <summary>
        /// Names the request now in flight. Analize and ChahgeState use it to decide which Data
        /// fields a response updates.
        /// </summary>
        private enum StateType
        {
            Default,
            NohttpsNopost,
            NohttpsPostInPost,
            HttpsPostInPost,
            HttpsNopost,
            Speed,
            Ban,
            PostHttpsInHttps,
            Spam,
            AdditionalCheck,
            HttpDeadHttpsNopost
        }
        private StateType _state;

        private bool Done { get; set; }

        /// <summary>
        /// Set when the one HTTPS-only liveness retry in Next has been used, so that retry happens
        /// at most once.
        /// </summary>
        private bool DeadHttp { get; set; }

        #endregion

        public bool IsDone()
        {
            return Done;
        }

        /// <summary>
        /// Reports whether this proxy may be worked on at the given time. Dead proxies, and proxies
        /// whose settings turn the second request off, always may. When no time is set the answer
        /// is SecondRequest. Otherwise the answer is true once the scheduled time has passed, and
        /// false before it.
        /// </summary>
        public bool IsMayWork(DateTime time)
        {
            if (!Alive) return true;
            if (Data.Settings.UseSecondRequest != CheckState.Checked) return true;
            if (SecondRequestTime == null) return SecondRequest;
            if (SecondRequestTime.Value <= time)
            {
                // Setting Newbie sends the next Next call through NextNewbie again, as long as
                // Done is still false, which resets Data's feature fields for a fresh pass.
                Newbie = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the first call after FirstRequest is set changes liveness. Any later call still
        /// affects the second-request schedule below.
        /// </summary>
        private void ChangeAlive(bool alive)
        {
            if (FirstRequest)
            {
                Alive = alive;
                Data.Alive = alive;
                FirstRequest = false;
            }

            // A live result with the second request enabled schedules it once, at now plus
            // Settings.SecondRequestTime. For example, with an interval of 5 minutes, IsMayWork
            // starts returning true 5 minutes after this call.
            if (!SecondRequest && alive && Data.Settings.UseSecondRequest == CheckState.Checked)
            {
                SecondRequest = true;
                DateTime now = DateTime.Now;
                TimeSpan? time = Data.Settings.SecondRequestTime;
                DateTime? nullable2 = null;
                DateTime? nullable;
                if (time == null)
                {
                    nullable = nullable2;
                }
                else
                {
                    nullable = new DateTime?(now + time.GetValueOrDefault());
                }
                nullable2 = nullable;
                // If the setting holds no interval, GetValueOrDefault stores DateTime.MinValue,
                // which is never later than any time, so IsMayWork allows the repeat at once.
                SecondRequestTime = nullable2.GetValueOrDefault();
                return;
            }
            // A dead result, a disabled setting or a call made after SecondRequest is already set
            // all land here. The stored time is cleared, and IsMayWork then answers with
            // SecondRequest.
            SecondRequestTime = null;
        }


        /// <summary>
        /// Builds a fresh wrapper for one request. The flags choose the target in priority order
        /// (spam, then ban, speed, https, and plain http when none is set), and a non-empty ruleId
        /// overrides the target. After that the protocol is chosen: from settings for a newbie,
        /// kept from the old wrapper for a live proxy, or moved one step along the HTTP, SOCKS4,
        /// SOCKS5 chain for a dead one.
        /// </summary>
        private void Init(bool post=false,bool https=false,bool speed=false,bool ban=false,bool spam=false,Guid ruleId=new Guid())
        {
            // The old protocol must be read before Dispose, because the new wrapper does not carry
            // it over. For a newbie it stays 0 and is not used.
            int curlOldType = 0;
            if (!Newbie)
                curlOldType = Curl.ProxyType;
            Curl.Dispose();


            Curl = new CurlWrapper();
            if (!string.IsNullOrEmpty(UserAgent))
                Curl.UserAgent = UserAgent;
            // This result-size cap of 500 applies to plain probes. Ban, speed and rule requests
            // set it to 0 further down.
            Curl.MaxResultSize = 500;

            // A hostname in Data.Url takes precedence over the numeric Ip.
            Curl.ProxyAddress = (!string.IsNullOrEmpty(Data.Url)) ? Data.Url : Data.Ip.ToString();
            Curl.Port = Data.Port;
            
            if (spam)
            {
                // DnsblTimeout is multiplied by 1000, so a setting of 5 gives 5000. Other requests
                // convert the ProxyCheckTimeout TimeSpan to milliseconds, or use 10000 when it is
                // not set.
                Curl.Timeout = Data.Settings.DnsblTimeout*1000;
            }
            else
            {
                Curl.Timeout = (int)((Data.Settings.ProxyCheckTimeout != null) ? Data.Settings.ProxyCheckTimeout.Value.TotalMilliseconds : 10000);
            }


            if (spam)
            {
                // The DNSBL lookup targets the address that Analize earlier saw echoed through the
                // proxy (Data.RealIp), and falls back to the proxy address when that string is
                // empty.
                Curl.RealIP = (String.IsNullOrEmpty(Data.RealIp.ToString())) ? Curl.ProxyAddress : Data.RealIp.ToString();
                Curl.IsDnsbl = true;
                Curl.DnsblBases = Data.Settings.DnsblBases.Clones();
                Curl.DnsblTimeout = Data.Settings.DnsblTimeout*1000;
            }
            else
                if (ban)
                {
                    Curl.TargetAddress = AddressBan;
                    Curl.FollowLocation = 1;
                    Curl.MaxResultSize = 0;
                }
                else
                    if (speed)
                    {
                        Curl.TargetAddress = AddressFile;
                        // The speed test uses a body-size window of 8500 to 13000 bytes. Analize
                        // judges the outcome only through Curl.ResultBytesOk.
                        Curl.ResultBytesMin = 8500;
                        Curl.ResultBytesMax = 13000;
                        Curl.MaxResultSize = 0;
                        Curl.IsSpeedTest = true;
                    }
                    else
                        if (https)
                        {
                            Curl.TargetAddress = AddressHttps;
                        }
                        else
                        {
                            Curl.TargetAddress = AddressHttp;
                        }
            // Referer and cookie markers go only on plain HTTP or HTTPS probes. Analize searches
            // the echoed body for REFERERSTRING and COOKIEVALUE to rate support.
            if (!speed && !ban && !spam && ruleId==Guid.Empty)
            {
                Curl.Referer = REFERERSTRING;
                Curl.Cookie = COOKIESTRING;
            }

            if (post)
            {
                // Sends the POSTSTRING form body. Analize treats a POST probe as successful only
                // if POSTVALUE comes back in the body.
                Curl.POST = POSTSTRING;
            }
            if (!String.IsNullOrEmpty(Data.Login))
            {
                Curl.Login = Data.Login;
                Curl.Pass = Data.Password;
            }

            // The rule's URL replaces the target chosen above, with the placeholder swapped for
            // the proxy address. NextAdditional passes only ids it has already found in
            // CheckRules.
            if (ruleId!=Guid.Empty)
            {
                var rule = CheckRules.Find(o => { return o.Id == ruleId; });
                Curl.TargetAddress = rule.Url.Replace("{-ProxyIp-}", Curl.ProxyAddress);
                Curl.FollowLocation = 1;
                Curl.MaxResultSize = 0;
            }



            // On a newbie pass the rule list is rebuilt from the semicolon-separated settings
            // string. Tokens that do not parse as a Guid are skipped, so "a;<guid>;b" adds a
            // single DontKnow entry to Additional.
            if (Newbie)
            {
                Data.CheckedRules = "";
                Additional = new List<PropState>();
                foreach (string strRule in Data.Settings.CheckRulesString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Guid gRule;
                    if (Guid.TryParse(strRule, out gRule))
                    {
                        AdditionalIds.Add(gRule);
                        Additional.Add(PropState.DontKnow);
                    }
                }

                FirstRequest = true;
                Newbie = false;
                // Auto, or a raw value of -1, starts with HTTP and leaves KnowType false, so a
                // dead result makes later Init calls try SOCKS4 and then SOCKS5. The early return
                // skips setting KnowType to true.
                if (Data.Settings.TypeOfProxy == ProxySettings.ProxyType.Auto || (int)Data.Settings.TypeOfProxy == -1)
                {
                    Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.HTTP;
                    Curl.ProxyType = 0;
                    KnowType = false;
                    return;
                }
                else if (Data.Settings.TypeOfProxy == ProxySettings.ProxyType.HTTP)
                {
                    Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.HTTP;
                    Curl.ProxyType = 0;
                }
                if (Data.Settings.TypeOfProxy == ProxySettings.ProxyType.SOCKS4)
                {
                    Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.SOCKS4;
                    Curl.ProxyType = 4;
                }
                if (Data.Settings.TypeOfProxy == ProxySettings.ProxyType.SOCKS5)
                {
                    Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.SOCKS5;
                    Curl.ProxyType = 5;
                }
                KnowType = true;
            }
            else
            {
                // A live proxy keeps the protocol it answered on, and that protocol is now treated
                // as known.
                if (Alive)
                {
                    if (curlOldType == 0)
                    {
                        Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.HTTP;
                        Curl.ProxyType = 0;
                    }
                    if (curlOldType == 4)
                    {
                        Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.SOCKS4;
                        Curl.ProxyType = 4;
                    }
                    if (curlOldType == 5)
                    {
                        Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.SOCKS5;
                        Curl.ProxyType = 5;
                    }
                    KnowType = true;
                }
                else
                {
                    // A dead proxy moves one step along the chain, 0 to 4 and 4 to 5, and after 5
                    // the check ends with Done. FirstRequest is raised again so that the next
                    // response sets liveness afresh.
                    FirstRequest = true;
                    if (curlOldType == 0)
                    {
                        Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.SOCKS4;
                        Curl.ProxyType = 4;
                    }
                    else if (curlOldType == 4)
                    {
                        Data.ProxyType = CurlType = CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.SOCKS5;
                        Curl.ProxyType = 5;
                    }
                    else if (curlOldType == 5)
                    {
                        Done = true;
                    }
                    KnowType = false;
                }
            }


        }

        /// <summary>
        /// Moves the check forward by one step. In a pass over a live proxy, each phase that is
        /// still pending calls Init again and then reads the Data field that the last Analize
        /// wrote. Whichever phase calls Init last decides the next request, because each Init
        /// replaces Curl and each phase overwrites _state. For example, once HTTPS support has been
        /// found, NextHttps resolves Https and NextPost then sets up the POST request, while
        /// NextSpeed stays idle because Post is still DontKnow.
        /// </summary>
        public void Next()
        {
            if (!Done)
            {
                bool isAllNext = true;
                if (Newbie)
                {
                    // NextNewbie returns false after it sets up the first liveness request, which
                    // ends this pass so that request can run before any feature phase.
                    isAllNext = NextNewbie();
                }
                if (isAllNext)
                {
                    // Takes liveness from Data.Alive, which NextNewbie or the last Analize wrote.
                    Alive = Data.Alive;
                    if (Alive)
                    {
                        NextHttps();
                        NextPost();
                        NextSpeed();
                        NextBan();
                        NextSpam();
                        NextAdditional();
                        // The check is finished when all five tri-states are resolved and every
                        // custom rule is resolved, or when there are no rules.
                        if (Post != PropState.DontKnow && Https != PropState.DontKnow && Speed != PropState.DontKnow && Ban != PropState.DontKnow && Spam != PropState.DontKnow)
                        {
                            if (Additional.Count == 0 || Additional.All(o => { return o != PropState.DontKnow; }))
                            {
                                Done = true;
                            }
                        }
                    }
                    else
                    {
                        // The proxy is dead and the protocol is neither fixed nor already at
                        // SOCKS5. If HTTPS checking is on and untested, one retry probes liveness
                        // over the HTTPS target. Otherwise Init moves to the next protocol.
                        if (!KnowType && Curl.ProxyType!=5)
                        {
                            if (!DeadHttp && Data.Settings.CheckHTTPS == CheckState.Checked && Https == PropState.DontKnow)
                            {
                                FirstRequest = true;
                                // Raising Newbie makes Init take the protocol from settings again,
                                // so this HTTPS retry starts from the configured type instead of
                                // the fallback position.
                                Newbie = true;
                                KnowType = false;
                                DeadHttp = true;
                                Init(false, true);
                                _state = StateType.HttpDeadHttpsNopost;
                            }
                            else
                            {
                                Init();
                            }
                        }
                        else if (KnowType)
                        {
                            if (!DeadHttp && Data.Settings.CheckHTTPS == CheckState.Checked && Https == PropState.DontKnow)
                            {
                                FirstRequest = true;
                                Newbie = true;
                                KnowType = false;
                                DeadHttp = true;
                                Init(false, true);
                                _state = StateType.HttpDeadHttpsNopost;
                            }
                            else
                            {
                                Done = true;
                            }
                        }
                        else
                        {
                            // This branch is reached only at SOCKS5 with the type unknown. Init
                            // sees old type 5 on a dead proxy and sets Done.
                            Init();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets Data's feature results before a fresh pass. With liveness checking off, the proxy
        /// is taken as alive, default results are filled in, and true is returned so the same Next
        /// call goes straight on to the feature phases. Otherwise the first liveness request is set
        /// up and false is returned.
        /// </summary>
        private bool NextNewbie()
        {
            Data.Anonymous = FeatureStatusEnum.Unknown;
            Data.RefererSupport = FeatureStatusEnum.Unknown;
            Data.CookieSupport = FeatureStatusEnum.Unknown;
            Data.PostSupport = FeatureStatusEnum.Unknown;
            Data.HttpsSupport = FeatureStatusEnum.Unknown;
            Data.WhiteList = FeatureStatusEnum.Unknown;
            Data.Latency = 0;
            Data.Alive = false;

            if (Data.Settings.CheckLive == CheckState.Unchecked)
            {
                Data.Alive = true;

                if (Data.DoNotAliveCheck)
                    Data.AliveDefaultResult();
                else if (Data.EmptyCheck)
                    Data.EmptyDefaultResult();

                return true;
            }
            else
            {
                Init();
                _state = StateType.NohttpsNopost;
                return false;
            }
        }

        /// <summary>
        /// The POST phase waits for HTTPS to be resolved, because an HTTP proxy sends its POST
        /// probe to the HTTPS target only when HTTPS worked. The result comes from Data.PostSupport
        /// as left by the previous Analize, so the first pass only sets up the request.
        /// </summary>
        private void NextPost()
        {
            if (Post == PropState.DontKnow && Https != PropState.DontKnow)
            {
                if (Data.Settings.CheckPost == CheckState.Checked)
                {
                    if (CurlType == CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.HTTP)
                    {
                        if (Https == PropState.True)
                        {
                            Init(true, true);
                            _state = StateType.HttpsPostInPost;
                        }
                        else
                        {
                            Init(true, false);
                            _state = StateType.NohttpsPostInPost;
                        }
                        if (Data.PostSupport == FeatureStatusEnum.Supported)
                        {
                            Post = PropState.True;
                        }
                        if (Data.PostSupport == FeatureStatusEnum.NotSupported)
                        {
                            Post = PropState.False;
                        }
                    }
                    else
                    {
                        // For a non-HTTP proxy the POST probe always uses the HTTPS target, and
                        // HTTPS support is stated again according to the setting before the probe.
                        if (Data.Settings.CheckHTTPS == CheckState.Checked)
                            Data.HttpsSupport = FeatureStatusEnum.Supported;
                        else
                            Data.HttpsSupport = FeatureStatusEnum.Unknown;

                        Init(true, true);
                        _state = StateType.HttpsPostInPost;

                        if (Data.PostSupport == FeatureStatusEnum.Supported)
                        {
                            Post = PropState.True;
                        }
                        if (Data.PostSupport == FeatureStatusEnum.NotSupported)
                        {
                            Post = PropState.False;
                        }
                    }

                }
                else
                {
                    // With POST checking off, Data reports Unknown, but the phase is resolved as
                    // False so it does not block speed, ban or the later phases.
                    Data.PostSupport = FeatureStatusEnum.Unknown;
                    Post = PropState.False;
                }
            }
        }


        /// <summary>
        /// The first feature phase. HTTP proxies need an HTTPS probe, whose result NextHttps reads
        /// on the following pass. SOCKS proxies are marked as HTTPS-capable without any request.
        /// </summary>
        private void NextHttps()
        {
            if (Https == PropState.DontKnow)
            {
                if (Data.Settings.CheckHTTPS == CheckState.Checked)
                {
                    if (CurlType == CyneRex.InterfacesLibrary.Enums.Http.ProxyProtocolV4.HTTP)
                    {
                        Init(false, true);
                        _state = StateType.HttpsNopost;

                        if (Data.HttpsSupport == FeatureStatusEnum.Supported)
                        {
                            Https = PropState.True;
                        }
                        if (Data.HttpsSupport == FeatureStatusEnum.NotSupported)
                        {
                            Https = PropState.False;
                        }
                    }
                    else
                    {
                        Data.HttpsSupport = FeatureStatusEnum.Supported;
                        Https = PropState.True;
                    }
                }
                else
                {
                    Data.HttpsSupport = FeatureStatusEnum.Unknown;
                    Https = PropState.False;
                }
            }
        }

        /// <summary>
        /// Resolves only once Data.Speed is above 0. After a speed request, ChahgeState always
        /// writes at least 1, so a single request is enough to resolve this phase.
        /// </summary>
        private void NextSpeed()
        {
            if (Speed == PropState.DontKnow && Post != PropState.DontKnow && Https != PropState.DontKnow)
            {
                if (Data.Settings.CheckSpeed == CheckState.Checked)
                {
                    Init(false, false, true);
                    _state = StateType.Speed;
                    if (Data.Speed > 0)
                    {
                        Speed = PropState.True;
                    }
                }
                else
                {
                    Speed = PropState.False;
                }
            }
        }

        /// <summary>
        /// Reads Data.Ban, which only the ban branch of Analize sets to Supported or NotSupported.
        /// </summary>
        private void NextBan()
        {
            if (Ban == PropState.DontKnow && Post != PropState.DontKnow && Https != PropState.DontKnow && Speed != PropState.DontKnow)
            {
                if (Data.Settings.CheckBan == CheckState.Checked)
                {
                    Init(false, false, false, true);
                    _state = StateType.Ban;
                    if (Data.Ban == FeatureStatusEnum.Supported)
                    {
                        Ban = PropState.True;
                    }
                    if (Data.Ban == FeatureStatusEnum.NotSupported)
                    {
                        Ban = PropState.False;
                    }
                }
                else
                {
                    Ban = PropState.False;
                }
            }
        }


        /// <summary>
        /// Unlike the other phases, this one checks _state so that Init and the WhiteList reset run
        /// only when the DNSBL request starts, and later passes just read the result. Analize may
        /// also set Spam to False itself when the lookup gives no usable answer.
        /// </summary>
        private void NextSpam()
        {
            if (Spam == PropState.DontKnow && Ban != PropState.DontKnow && Post != PropState.DontKnow && Https != PropState.DontKnow && Speed != PropState.DontKnow)
            {
                if (Data.Settings.CheckSpam == CheckState.Checked)
                {
                    if (_state != StateType.Spam)
                    {
                        Init(false, false, false, false, true);
                        _state = StateType.Spam;
                        Data.WhiteList = FeatureStatusEnum.Unknown;
                    }

                    if (Data.WhiteList == FeatureStatusEnum.Supported)
                    {
                        Spam = PropState.True;
                    }
                    if (Data.WhiteList == FeatureStatusEnum.NotSupported)
                    {
                        Spam = PropState.False;
                    }
                }
                else
                {
                    Data.WhiteList = FeatureStatusEnum.Unknown;
                    Spam = PropState.False;
                }

            }
        }

        /// <summary>
        /// Handles one custom rule per pass, and only after every built-in phase is resolved. It
        /// first records the outcome of the rule in flight, then picks the next DontKnow rule. Ids
        /// missing from CheckRules are set to False without any request. When no rule is left, no
        /// Init happens, and Next's completion test then sets Done.
        /// </summary>
        private void NextAdditional()
        {
            if (Additional.Count > 0)
            {
                if (Additional.Any(o => { return o == PropState.DontKnow; }))
                {
                    if (Spam != PropState.DontKnow && Ban != PropState.DontKnow && Post != PropState.DontKnow && Https != PropState.DontKnow && Speed != PropState.DontKnow)
                    {
                        if (AdditionalRuleIndex >= 0)
                        {
                            if (AdditionalRuleValue)
                            {
                                // Appends "<id>:0;" for a rule that matched and "<id>:2;" for one
                                // that did not. Rules skipped because their ids were missing add
                                // nothing to the string.
                                Data.CheckedRules += (string.Format("{0}:0;", AdditionalRuleId));
                                Additional[AdditionalRuleIndex] = PropState.True;
                            }
                            else
                            {
                                Data.CheckedRules += (string.Format("{0}:2;", AdditionalRuleId));
                                Additional[AdditionalRuleIndex] = PropState.False;
                            }
                        }
                        // The value is reset before the next rule starts, so a rule whose response
                        // Analize cannot match (a non-200 status or an unlisted type) ends up
                        // recorded as false.
                        AdditionalRuleValue = false;
                        AdditionalRuleIndex = -1;

                        Guid nextRule = Guid.Empty;
                        for (int i = 0; i < Additional.Count; i++)
                        {
                            if (Additional[i] == PropState.DontKnow)
                            {
                                nextRule = AdditionalIds[i];
                                if (CheckRules.Find(o => { return o.Id == nextRule; }) == null)
                                {
                                    Additional[i] = PropState.False;
                                    nextRule = Guid.Empty;
                                    continue;
                                }
                                AdditionalRuleIndex = i;
                                AdditionalRuleId = nextRule;
                                break;
                            }
                        }
                        if (nextRule != Guid.Empty)
                        {
                            Init(false, false, false, false, false, nextRule);
                            _state = StateType.AdditionalCheck;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes the outcome of the request described by _state into the matching Data field and
        /// returns the result unchanged. Liveness states also update Alive and Data.Alive directly,
        /// without going through ChangeAlive's first-request rule.
        /// </summary>
        private bool ChahgeState(bool result)
        {
            if (_state == StateType.NohttpsNopost || _state==StateType.HttpDeadHttpsNopost)
            {
                Alive = result;
                Data.Alive = result;
            }
            if (result)
            {
                if (_state == StateType.NohttpsPostInPost)
                {
                    Data.PostSupport = FeatureStatusEnum.Supported;
                }
                if (_state == StateType.HttpsPostInPost)
                {
                    Data.PostSupport = FeatureStatusEnum.Supported;
                    Data.HttpsSupport = FeatureStatusEnum.Supported;
                }
                if (_state == StateType.HttpsNopost || _state == StateType.HttpDeadHttpsNopost)
                {
                    Data.HttpsSupport = FeatureStatusEnum.Supported;
                }
                if (_state == StateType.Speed)
                {
                    // The measured speed is rounded to an int. A result of 0, or a failed speed
                    // request, is replaced with a random 1 or 2 (Next's upper bound is exclusive),
                    // so NextSpeed always sees a value above 0.
                    Data.Speed = (int)Math.Round(Curl.Speed);
                    if (Data.Speed == 0)
                    {
                        Random rnd = new Random((int)DateTime.Now.Ticks);
                        Data.Speed = rnd.Next(1, 3);
                    }
                }
                if (_state == StateType.Ban)
                {
                    Data.Ban = FeatureStatusEnum.Supported;
                }
                if (_state == StateType.PostHttpsInHttps)
                {
                    Data.HttpsSupport = FeatureStatusEnum.Supported;
                }
                if (_state == StateType.Spam)
                {
                    Data.WhiteList = FeatureStatusEnum.Supported;
                }
                return true;
            }
            else
            {
                if (_state == StateType.NohttpsPostInPost)
                {
                    Data.PostSupport = FeatureStatusEnum.NotSupported;
                }
                if (_state == StateType.HttpsPostInPost)
                {
                    Data.PostSupport = FeatureStatusEnum.NotSupported;
                }
                if (_state == StateType.HttpsNopost || _state == StateType.HttpDeadHttpsNopost)
                {
                    Data.HttpsSupport = FeatureStatusEnum.NotSupported;
                }
                if (_state == StateType.Speed)
                {
                    Random rnd = new Random((int)DateTime.Now.Ticks);
                    Data.Speed = rnd.Next(1, 3);
                }
                if (_state == StateType.Ban)
                {
                    Data.Ban = FeatureStatusEnum.NotSupported;
                }
                if (_state == StateType.PostHttpsInHttps)
                {
                    Data.HttpsSupport = FeatureStatusEnum.NotSupported;
                }
                if (_state == StateType.Spam)
                {
                    Data.WhiteList = FeatureStatusEnum.NotSupported;
                }
                return false;
            }
        }

        public bool Analize()
        {
            // The response bytes are decoded as UTF-8 before any branch inspects ResultString.
            Curl.ResultString = Encoding.UTF8.GetString(Curl.ResultBytes.ToArray());

            // For a custom rule, a response counts only when the rule still exists and the status
            // is 200. The rule's value has the same placeholder swapped for the proxy address. The
            // outcome is only stored here, and NextAdditional records it on the next pass.
            if (_state == StateType.AdditionalCheck)
            {
                var rule = CheckRules.Find(o => { return o.Id == AdditionalRuleId; });
                if (rule == null || Curl.ReturnCode!=200)
                {
                    AdditionalRuleValue = false;
                }
                else
                {

                    string data = Curl.ResultString;
                    string value = rule.Value.Replace("{-ProxyIp-}", Curl.ProxyAddress);
                    switch (rule.Type)
                    {
                        case CheckRuleType.Contains:
                            AdditionalRuleValue = data.Contains(value);
                            break;
                        case CheckRuleType.NotContains:
                            AdditionalRuleValue = !data.Contains(value);
                            break;
                        case CheckRuleType.Regex:
                            AdditionalRuleValue = Regex.IsMatch(data, value);
                            break;
                    }
                }
                return false;
            }


            // Maps the DNSBL answer: 0 gives WhiteList Supported and 1 gives NotSupported, which
            // NextSpam then turns into a result. For -1 or any other value, WhiteList stays
            // Unknown, so Spam is resolved to False here; otherwise NextSpam would never leave
            // DontKnow.
            if (_state == StateType.Spam)
            {
                switch (Curl.HasInDnsbl)
                {
                    case -1:
                        Data.WhiteList = FeatureStatusEnum.Unknown;
                        Spam = PropState.False;
                        break;
                    case 0:
                        Data.WhiteList = FeatureStatusEnum.Supported;
                        break;
                    case 1:
                        Data.WhiteList = FeatureStatusEnum.NotSupported;
                        break;
                    default:
                        Data.WhiteList = FeatureStatusEnum.Unknown;
                        Spam = PropState.False;
                        break;
                }
            }
            else
                if (_state == StateType.Ban)
                {
                    // Return code 0 counts the proxy as dead. A 200 response counts as a real
                    // Google page only when the header mentions google and either the body
                    // contains the favicon path or the header sets the .google.com cookie domain.
                    if (Curl.ReturnCode == 0)
                    {
                        ChangeAlive(false);
                        Data.Ban = FeatureStatusEnum.NotSupported;
                    }
                    else if (Curl.ReturnCode == 200 && !String.IsNullOrWhiteSpace(Curl.Header))
                    {
                        if (Curl.Header.ToLowerInvariant().Contains("google"))
                        {
                            if (!String.IsNullOrWhiteSpace(Curl.ResultString))
                            {
                                if (Curl.ResultString.ToLowerInvariant().Replace(" ", "").Contains("/images/google_favicon") || 
                                    Curl.Header.ToLowerInvariant().Replace(" ","").Contains("domain=.google.com"))
                                {
                                    Data.Ban = FeatureStatusEnum.Supported;
                                    ChangeAlive(true);
                                }
                                else
                                {
                                    Data.Ban = FeatureStatusEnum.NotSupported;
                                    ChangeAlive(false);
                                }
                            }
                            else
                            {
                                Data.Ban = FeatureStatusEnum.NotSupported;
                                ChangeAlive(false);
                            }
                        }
                        else
                        {
                            Data.Ban = FeatureStatusEnum.NotSupported;
                            ChangeAlive(false);
                        }

                    }
                    else if (Curl.ReturnCode == 503 && !string.IsNullOrEmpty(Curl.ResultString) && Curl.ResultString.Length < 5000 && Curl.ResultString.ToLowerInvariant().Replace(" ", "").Contains("id=\"captcha\""))
                    {
                        Data.Ban = FeatureStatusEnum.Supported;
                        Data.IsGoogleSentCaptcha = true;
                        ChangeAlive(true);
                    }
                    else
                    {
                        Data.Ban = FeatureStatusEnum.NotSupported;
                        // In every other case Ban is NotSupported, and the proxy is still treated
                        // as alive only when the header redirects to Google's sorry page.
                        if (!String.IsNullOrWhiteSpace(Curl.Header))
                        {
                            if (Curl.Header.ToLowerInvariant().Replace(" ", "").Contains("location:http://www.google.com/sorry/"))
                                ChangeAlive(true);
                            else
                                ChangeAlive(false);
                        }
                        else
                            ChangeAlive(false);
                    }
                }
                else
                    if (_state == StateType.Speed)
                    {
                        // The speed outcome depends only on the byte window set in Init, not on
                        // the body content.
                        if (Curl.ResultBytesOk)
                        {
                            ChangeAlive(true);
                            return ChahgeState(true);
                        }
                        else
                        {
                            ChangeAlive(false);
                            return ChahgeState(false);
                        }
                    }
                    else
                    {
                        // основная проверка анализируется тут
                        if (string.IsNullOrEmpty(Curl.ResultString) || Curl.ResultString.Length < 10 || Curl.ResultString.Length > 1024 || Curl.ResultString.Contains("<html>") || Curl.ResultString.Contains("<script>"))
                        {
                            ChangeAlive(false);
                            return ChahgeState(false);
                        }

                        // A Curl error fails a feature probe at once, but a liveness probe still
                        // goes on to parse the IPs in its body.
                        if (_state != StateType.NohttpsNopost && _state!=StateType.HttpDeadHttpsNopost && Curl.IsError)
                        {
                            return ChahgeState(false);
                        }

                        List<IPAddress> listIP = new List<IPAddress>(2);
                        // Each regex match is passed to IPAddress.Parse, so the pattern in
                        // CpSettings must match only text that parses as an address, or Parse
                        // throws.
                        Regex regIp = new Regex(CpSettings.RegExpForIp);
                        MatchCollection matchIp = regIp.Matches(Curl.ResultString);
                        for (int i = 0; i < matchIp.Count; i++)
                        {
                            listIP.Add(IPAddress.Parse(matchIp[i].Value));
                        }

                        if (listIP.Count == 0)
                        {
                            ChangeAlive(false);
                            return ChahgeState(false);
                        }
                        ChangeAlive(true);

                        // The last matched address becomes Data.RealIp, which a later DNSBL
                        // request uses as its lookup target.
                        Data.RealIp = listIP[listIP.Count - 1];
                        FirstRequest = false;
                        // A liveness response sets every echo-based feature from scratch. Feature
                        // probes in the else branch can only lower these results.
                        if (_state == StateType.NohttpsNopost || _state == StateType.HttpDeadHttpsNopost)
                        {
                            Alive = true;
                            Data.Alive = true;

                            string resolvedAdress = (!string.IsNullOrEmpty(Data.Url)) ? ResolveIp(Data.Url).Trim() : Data.Ip.ToString().Trim();
                            if (string.IsNullOrEmpty(resolvedAdress))
                            {
                                Data.IsSuspect = FeatureStatusEnum.NotSupported;
                            }
                            else
                            {
                                Data.IsSuspect = FeatureStatusEnum.Supported;
                                for (int i = 0; i < listIP.Count; i++)
                                {
                                    if (resolvedAdress == listIP[i].ToString().Trim())
                                        Data.IsSuspect = FeatureStatusEnum.NotSupported;
                                }
                            }

                            if (Data.Settings.CheckLatency == CheckState.Checked)
                            {
                                Data.Latency = Curl.Latency;
                            }
                            else
                            {
                                Data.Latency = 0;
                            }


                            // The proxy is anonymous unless any of this host's addresses in
                            // CpState.HostIPs shows up among the echoed IPs.
                            if (Data.Settings.CheckAnonimouse == CheckState.Checked)
                            {
                                Data.Anonymous = FeatureStatusEnum.Supported;
                                for (int i = 0; i < CpState.HostIPs.Count; i++)
                                {
                                    for (int j = 0; j < listIP.Count; j++)
                                    {
                                        if (CpState.HostIPs[i].ToString().Trim() == listIP[j].ToString().Trim())
                                            Data.Anonymous = FeatureStatusEnum.NotSupported;
                                    }
                                }
                            }
                            else
                            {
                                Data.Anonymous = FeatureStatusEnum.Unknown;
                            }

                            if (Data.Settings.CheckReferer == CheckState.Checked)
                            {
                                if (Curl.ResultString.Contains(REFERERSTRING))
                                {
                                    Data.RefererSupport = FeatureStatusEnum.Supported;
                                }
                                else
                                {
                                    Data.RefererSupport = FeatureStatusEnum.NotSupported;
                                }
                            }
                            else
                            {
                                Data.RefererSupport = FeatureStatusEnum.Unknown;
                            }

                            if (Data.Settings.CheckCookie == CheckState.Checked)
                            {
                                if (Curl.ResultString.Contains(COOKIEVALUE))
                                {
                                    Data.CookieSupport = FeatureStatusEnum.Supported;
                                }
                                else
                                {
                                    Data.CookieSupport = FeatureStatusEnum.NotSupported;
                                }
                            }
                            else
                            {
                                Data.CookieSupport = FeatureStatusEnum.Unknown;
                            }

                            if (Data.Settings.CheckElite == CheckState.Checked)
                            {
                                // Elite requires both anonymity found just above and no HTTP_VIA
                                // text in the echoed body.
                                if (!Curl.ResultString.Contains("HTTP_VIA") && Data.Anonymous == FeatureStatusEnum.Supported)
                                {
                                    Data.Elite = FeatureStatusEnum.Supported;
                                }
                                else
                                {
                                    Data.Elite = FeatureStatusEnum.NotSupported;
                                }
                            }
                            else
                            {
                                Data.Elite = FeatureStatusEnum.Unknown;
                            }

                        }
                        else
                        {
                            // On a feature probe, anonymity, referer and cookie can only move from
                            // Supported to NotSupported, never upward, and losing anonymity also
                            // clears Elite.
                            Alive = true;
                            Data.Alive = true;

                            if (Data.Settings.CheckLatency == CheckState.Checked)
                            {
                                Data.Latency = Curl.Latency;
                            }
                            else
                            {
                                Data.Latency = 0;
                            }

                            if (Data.Settings.CheckAnonimouse == CheckState.Checked)
                            {
                                bool isAnonim = true;
                                for (int i = 0; i < CpState.HostIPs.Count; i++)
                                {
                                    for (int j = 0; j < listIP.Count; j++)
                                    {
                                        if (CpState.HostIPs[i].ToString() == listIP[j].ToString())
                                            isAnonim = false;

                                    }
                                }

                                if (Data.Anonymous == FeatureStatusEnum.Supported && !isAnonim)
                                {
                                    Data.Anonymous = FeatureStatusEnum.NotSupported;

                                    if (Data.Elite == FeatureStatusEnum.Supported)
                                        Data.Elite = FeatureStatusEnum.NotSupported;
                                }

                            }
                            else
                            {
                                Data.Anonymous = FeatureStatusEnum.Unknown;
                            }

                            if (Data.Settings.CheckReferer == CheckState.Checked)
                            {
                                bool isReferer = Curl.ResultString.Contains(REFERERSTRING) ? true : false;

                                if (Data.RefererSupport == FeatureStatusEnum.Supported && !isReferer)
                                {
                                    Data.RefererSupport = FeatureStatusEnum.NotSupported;
                                }
                            }
                            else
                            {
                                Data.RefererSupport = FeatureStatusEnum.Unknown;
                            }


                            if (Data.Settings.CheckCookie == CheckState.Checked)
                            {
                                bool isCookie = Curl.ResultString.Contains(COOKIEVALUE) ? true : false;

                                if (Data.CookieSupport == FeatureStatusEnum.Supported && !isCookie)
                                {
                                    Data.CookieSupport = FeatureStatusEnum.NotSupported;
                                }
                            }
                            else
                            {
                                Data.CookieSupport = FeatureStatusEnum.Unknown;
                            }


                            // POST probes succeed only if the echoed body contains POSTVALUE,
                            // while any other feature probe that reached this point succeeds.
                            if (_state == StateType.NohttpsPostInPost || _state == StateType.HttpsPostInPost || _state==StateType.PostHttpsInHttps)
                            {
                                if (Curl.ResultString.Contains(POSTVALUE))
                                {
                                    return ChahgeState(true);
                                }
                                else
                                {
                                    return ChahgeState(false);
                                }
                            }
                            else
                            {
                                return ChahgeState(true);
                            }
                        }
                    }

            // The spam and ban branches end here, so Analize returns false for them whatever the
            // outcome.
            return false;
        }

        /// <summary>
        /// Markers sent with probes and searched for in the echoed body. COOKIESTRING and
        /// POSTSTRING are the sent name=value pairs, and COOKIEVALUE and POSTVALUE are the parts
        /// Analize looks for.
        /// </summary>
        const string REFERERSTRING = "RefererString";
        const string COOKIEVALUE = "CookieString";
        const string COOKIESTRING = "param1=CookieString";
        const string POSTVALUE = "PostString";
        const string POSTSTRING = "post1=PostString";


        /// <summary>
        /// Write callback in the libcurl style. It appends the chunk, decoded with
        /// Encoding.Default, to Page and reports size * nmemb bytes as handled.
        /// </summary>
        public int OnWriteData(byte[] buf, int size, int nmemb, object extraData)
        {
            Page += Encoding.Default.GetString(buf);
            return size * nmemb;
        }


        /// <summary>
        /// Gives the address to compare against echoed IPs. An empty input or an IP literal is
        /// returned unchanged. A hostname is resolved through DNS to its first non-empty address,
        /// and if the lookup throws or finds nothing, the hostname itself is returned.
        /// </summary>
        private string ResolveIp(string ip)
        {
            if (String.IsNullOrEmpty(ip))
                return ip;
            IPAddress ipv;

            if (!IPAddress.TryParse(ip, out ipv))
            {
                try
                {
                    var serverIPs2 = System.Net.Dns.GetHostEntry(ip);
                    foreach (var addr in serverIPs2.AddressList)
                    {
                        string resolved = addr.ToString();
                        if (!String.IsNullOrEmpty(resolved))
                        {
                            return resolved;
                        }
                    }
                }
                catch
                { }
            }
            return ip;
        }
    }
}
