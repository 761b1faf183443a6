/*
 * Provides an inert implementation of a browser instance and of its element-tree, IntelliSearch
 * and traffic-observer contracts, so code that needs an instance can hold one that does nothing.
 * Action methods return at once and keep none of their arguments. Queries return fixed results:
 * empty strings, new empty collections, null arrays or objects, -1, or a fixed bool.
 * Auto-properties with public setters keep what is assigned, but no setting changes how any method
 * behaves. Tab and element lookups hand back shared placeholder objects made once per instance,
 * and the timezone query is the one call that reads real state, from the host machine.
 */
using System;
using System.Collections.Generic;
using CyneRex.CommandCenter;
using CyneRex.DecisionTree;
using CyneRex.EventArguments;
using CyneRex.EventArguments.Browser;
using CyneRex.EventArguments.TrafficMonitor;
using CyneRex.InterfacesLibrary;
using CyneRex.InterfacesLibrary.Enums.Browser;
using CyneRex.InterfacesLibrary.Instance;
using CyneRex.InterfacesLibrary.TrafficMonitor;
using IServer.Browser;
using IServer.Browser.EventArgs.IntelliSearch;
using IServer.Browser.EventArgs.Tab;
using IServer.ElementsTree;
using IServer.Instance.Enums;

namespace ServerGecko.Empties
{
	/// <summary>
	/// No constructor is declared, so state comes only from field initializers: four placeholder
	/// objects and an empty element tree. Every other backing field starts at its type's default.
	/// </summary>
	public class EmptyInstance : IInstance, ITreeble, IIntelliSearchForInstance, ITrafficObserver
	{
		/// <summary>
		/// Both flags have private setters that this class never calls, so they read false for the
		/// life of the object.
		/// </summary>
		public bool HasActiveDownloads { get; private set; }
		public bool ActiveTabPageChanged { get; private set; }

		public void LoadCookie(string path)
		{
		}

		public void LoadCookie(byte[] cookies)
		{
		}

		public void SaveCookie(string path)
		{
		}

		/// <summary>
		/// Returns null rather than an empty array, while GetCookie returns an empty string.
		/// Callers that write or measure the result must check for null, and each byte[] Save
		/// overload below behaves the same way.
		/// </summary>
		public byte[] SaveCookie()
		{
			return null;
		}

		/// <summary>
		/// Both arguments are ignored, so any domain, null included, yields the empty string.
		/// </summary>
		public string GetCookie(string domain, bool isCookieFormat)
		{
			return string.Empty;
		}

		public void RemoveCookie(byte[] cookies)
		{
		}

		public void LoadSuperCookie(string path)
		{
		}

		public void LoadSuperCookie(byte[] cookies)
		{
		}

		public void SaveSuperCookie(string path)
		{
		}

		public void FileDialogCompleted(FileDialogResultEventArgs fileDialogResult)
		{
		}

		public byte[] SaveSuperCookie()
		{
			return null;
		}

		public string GetSuperCookie(string domain)
		{
			return string.Empty;
		}

		public void LoadProfile(string path)
		{
		}

		public void SaveProfile(string path, string name)
		{
		}

		public void ClearProfile()
		{
		}

		public void ResetToDefault()
		{
		}

		public bool FirstTabCreated { get; set; }
		public string FirstTabWinAddress { get; set; }
		public string FirstTabWinAddressAppendix { get; private set; }
		/// <summary>
		/// Leaves FirstTabWinAddress untouched, so that property changes only through its own
		/// setter. FirstTabWinAddressAppendix is never assigned and reads null.
		/// </summary>
		public void SetFirstTabWinAddress(string winaddr)
		{
		}

		/// <summary>
		/// ErrorDetected through FirstTab are never assigned here. ErrorDetected reads false,
		/// WorkMode reads its enum default, and Control, AllTabs and FirstTab read null. Code
		/// looping over AllTabs needs a null check even though OpenTab returns a non-null tab.
		/// </summary>
		public bool ErrorDetected { get; private set; }
		public WorkModeStates WorkMode { get; private set; }
		public IInstanceControl Control { get; private set; }
		public ITab[] AllTabs { get; private set; }
		public ITab FirstTab { get; private set; }
		public bool IsExtensionWorking { get { return false; } }

		/// <summary>
		/// Shared placeholders that lookups return. _element comes back from
		/// FindElementByIntelliSearch, and _tab from OpenTab, GetTab and GetTabById, whatever name
		/// or id is passed.
		/// </summary>
		private readonly IHtmlElement _element = new EmptyElement();
		private readonly ITab _tab = new EmptyTab();
		/// <summary>
		/// _activeTab is a different EmptyTab from _tab, so ActiveTab and the result of OpenTab are
		/// different objects. The setter accepts null without a check, after which ActiveTab reads
		/// null.
		/// </summary>
		private ITab _activeTab = new EmptyTab();
		public ITab ActiveTab
		{
			get { return _activeTab; } 
			set { _activeTab = value; }
		}

		/// <summary>
		/// Created once and never reassigned, so ActiveExtension stays a non-null placeholder even
		/// though ActivateExtension returns null.
		/// </summary>
		private ITab _activeExtension = new EmptyTab();
		public ITab ActiveExtension { get { return _activeExtension; } }
		public string ActiveTabName { get; set; }
		public string DownloadsPath { get; set; }

		/// <summary>
		/// Starts as an empty list rather than null, and its private setter is not called, so
		/// callers can enumerate TreeOfElements at once. Items they add stay in this same list.
		/// </summary>
		private List<ElementNode> _treeOfElements = new List<ElementNode>();
		public List<ElementNode> TreeOfElements
		{
			get { return _treeOfElements; }
			private set { _treeOfElements = value; }
		}

		public ViewLevel Level { get; set; }
		public string[] ImportantFullTags { get; set; }
		public IntelliSearch IntelliSearchObj { get; set; }
		public bool IsMakeDecisions { get; set; }
		public bool IgnoreNextApplyChanges { get; set; }
		public bool UseOneAnswer { get; set; }
		public bool IntelliSearchClick { get; set; }
		public IntelliSearchFieldsToGetValue FieldsToGetValue { get; private set; }

		public void SetFilesForUpload(string files)
		{
		}

		public EmulationLevel EmulationLevel { get; set; }
		public string SelectedText { get; private set; }
		public string FormTitle { get; private set; }
		public bool LoadPictures { get; set; }
		public bool AllowPopUp { get; set; }
		public bool AllowScriptError { get; set; }
		public bool BackGroundSoundsPlay { get; set; }
		public bool DownloadActiveX { get; set; }
		public bool DownloadFrame { get; set; }
		public bool UseJavaApplets { get; set; }
		public bool RunActiveX { get; set; }
		public bool UseJavaScripts { get; set; }
		public bool UseCSS { get; set; }
		public bool DownloadVideos { get; set; }
		public bool EnablePlugins { get; set; }
		public bool EnableMedia { get; set; }
		public bool HandleAjax { get; set; }
		public bool HandleAdditional { get; set; }
		public bool HandleFrame { get; set; }
		public bool HandleFlash { get; set; }
		public int SymbolEmulationDelay { get; set; }
		/// <summary>
		/// Both bounds are never assigned and read 0. SymbolEmulationDelay is not checked against
		/// them, so it keeps any int assigned, negative values included.
		/// </summary>
		public int MinSymbolEmulationDelay { get; private set; }
		public int MaxSymbolEmulationDelay { get; private set; }
		public CanvasMode CanvasRenderMode { get; set; }
		public string CanvasRenderSeed { get; set; }
		public TimezoneMode TimezoneWorkMode { get; set; }

		/// <summary>
		/// Reads the host's local UTC offset at the moment of the call and ignores TimezoneWorkMode
		/// and SetTimezone. TimeSpan gives each component the sign of the whole span: +05:30 yields
		/// hours 5 and minutes 30, and -03:30 yields hours -3 and minutes -30. Callers rebuilding
		/// the offset must add the parts, not treat minutes as unsigned.
		/// </summary>
		public void GetTimezone(out int hours, out int minutes)
		{
			var timespan = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
			hours = timespan.Hours;
			minutes = timespan.Minutes;
		}

		/// <summary>
		/// Returns empty even when GetTimezone reports a real offset, so the two timezone queries
		/// do not agree.
		/// </summary>
		public string GetIanaTimezone()
		{
			return string.Empty;
		}

		public void SetTimezone(int hours, int minutes)
		{
		}

		public void SetIanaTimezone(string ianaZone)
		{
		}

		public WebRTCMode WebRTCWorkMode { get; set; }

		/// <summary>
		/// Out parameters must be assigned before return, so all three receive the empty string,
		/// never null.
		/// </summary>
		public void GetWebRTCAdresses(out string ipv4Address, out string ipv6Address, out string ipv4Nat)
		{
			ipv4Address = string.Empty;
			ipv6Address = string.Empty;
			ipv4Nat = string.Empty;
		}

		public void SetWebRTCAdresses(string ipv4Address, string ipv6Address, string ipv4Nat)
		{
		}

		public AudioMode AudioContextMode { get; set; }
		public string AudioContextSeed { get; set; }
		public ClientRectMode ClientRectWorkMode { get; set; }
		public string ClientRectSeed { get; set; }

		public void SetUserHeader(string headerName, string value)
		{
		}

		/// <summary>
		/// Builds a new empty dictionary on each call. SetUserHeader keeps nothing, and edits to
		/// the returned dictionary are gone by the next call.
		/// </summary>
		public Dictionary<string, string> GetUserHeaders()
		{
			return new Dictionary<string, string>();
		}

		public bool ForcePluginsWmodeInUse { get; private set; }
		public bool ForcePluginsWmode { get; set; }
		public bool ForceTouch { get; set; }
		public bool UseAdds { get; set; }
		public bool UrlManipulation { get; set; }
		public bool IsWaitingUserAction { get; set; }

		/// <summary>
		/// Returns without waiting for timeout and without setting IsWaitingUserAction, so that
		/// flag changes only through its setter.
		/// </summary>
		public void WaitForUserAction(int timeout, string projectName = null, string comment = null)
		{
		}

		public void EndUserAction()
		{
		}

		public bool ReleasePreparing { get; set; }
		public string LastDownloadedFile { get { return string.Empty; } }
		public bool UseProxifier { get; private set; }
		public bool BrowserWithoutContent { get; set; }
		public bool ForceBrowserWithContent { get; set; }
		public bool UseGeoposition { get; set; }
		public bool UseTrafficMonitoring { get; set; }
		public bool FollowTheCursor { get; set; }

		/// <summary>
		/// No member of this class raises any of these events, so attached handlers stay attached
		/// but are not invoked.
		/// </summary>
		public event EventHandler<PageEventArgs> ActiveTabPageEvent;
		public event EventHandler<int> PurgeCaches;
		public event EventHandler<IServer.Instance.EventArgs.ActiveTabChangeEventsArgs> ActiveTabChanged;
		public event EventHandler<IServer.Instance.EventArgs.ActiveExtensionChangedArgs> ActiveExtensionChanged;
		public event EventHandler<string> ProxyChanged;
		public event EventHandler<IServer.Instance.EventArgs.InstanceOptionsEventArgs> OptionChanged;
		public event EventHandler<IServer.Instance.EventArgs.InstanceDownloadEventArgs> DownloadStarted;
		public event EventHandler<IServer.Instance.EventArgs.InstanceDownloadEventArgs> DownloadFinished;
		public event EventHandler<IEnumerable<ITab>> TabCreated;
		public event EventHandler<IEnumerable<int>> TabClosing;
		public event EventHandler<IEnumerable<int>> TabClosed;
		public event EventHandler<IServer.Browser.IHtmlElement> ElementUnderCursorChanged;
		public event EventHandler<IntelliSearchConditionEventArgs> IntelliSearchCondition;
		public event EventHandler<IntelliSearchAdditionalBaseChangedEventArgs> IntelliSearchAdditionalBaseChanged;
		public event EventHandler<IntelliSearchBeforeYesAutomaticEventArgs> IntelliSearchBeforeYesAutomaticButtonClick;
		public event EventHandler<IntelliSearchYesAutomaticEventArgs> IntelliSearchYesAutomaticButtonClick;
		public event EventHandler<IntelliSearchYesManualEventArgs> IntelliSearchYesManualButtonClick;
		public event EventHandler<IntelliSearchNoSelectEventArgs> IntelliSearchNoSelectButtonClick;

		/// <summary>
		/// Reports true for every strongLevel and filter, although nothing is cleared.
		/// </summary>
		public bool ClearCookie(int strongLevel, string domainFilter = null)
		{
			return true;
		}

		public void ClearCache(int strongLevel, string domainFilter = null, bool storeCookie = true)
		{
		}

		public void StopDownloads()
		{
		}

		public void BeforeTaskReset()
		{
		}

		/// <summary>
		/// The name is ignored and every call returns the shared _tab, so two opened tabs are the
		/// same object by reference.
		/// </summary>
		public ITab OpenTab(string name)
		{
			return _tab;
		}

		public ITab GetTab(string name)
		{
			return _tab;
		}

		public ITab GetTabById(int id)
		{
			return _tab;
		}

		public void SetOkAlertPolicy(string answer, Guid id)
		{
		}

		public void SetOkCancelConfirmPolicy(string answer, Guid id)
		{
		}

		public void SetConfirmExPolicy(string answer, Guid id)
		{
		}

		public void SetJSValuePromptPolicy(string answer, string value, Guid id)
		{
		}

		public void SetJsValuePasswordPolicy(string answer, string value, Guid id)
		{
		}

		public void SetFileUploadPolicy(string answer, string value, Guid id)
		{
		}

		public void SetAuthorizationPolicy(string answer, string login, string pass, Guid id)
		{
		}

		public void SetResendPostPolicy(string answer, string value, Guid id)
		{
		}

		public void SetCertificate(string path, string pass)
		{
		}

		public void SetCertificatesPolicy(string answer, Guid id)
		{
		}

		public void SetSelectPolicy(string answer, string value, Guid id)
		{
		}

		public void SetDefaultPreference(Guid id = new Guid())
		{
		}

		/// <summary>
		/// All settings are discarded: GetProxy still returns the empty string, and UseProxifier
		/// stays false whatever useProxifier was.
		/// </summary>
		public void SetProxy(
			string ip, int port, string type, string login, string password, bool useProxifier,
			bool emulateGeolocation = false, bool emulateTimezone = false, bool emulateWebrtc = false)
		{
		}

		public void MapProxyIp(string ip, string realIp)
		{
		}

		public void SetHeader(string headerName, string value)
		{
		}

		public void SetHeader(NavigatorField field, string value)
		{
		}

		public void HeadersToDefault()
		{
		}

		public void ShowNavigatorField(NavigatorField field)
		{
		}

		public void ShowNavigatorField(string field)
		{
		}

		public void HideNavigatorField(NavigatorField field)
		{
		}

		public void HideNavigatorField(string field)
		{
		}

		/// <summary>
		/// Returns a new empty list per call, so a caller may modify it without affecting later
		/// calls.
		/// </summary>
		public IEnumerable<PluginItem> GetPlugins()
		{
			return new List<PluginItem>();
		}

		public void ShowPlugin(string plugin)
		{
		}

		public void ShowPlugin(string name, string filename, string description, string version)
		{
		}

		public void HidePlugin(string plugin)
		{
		}

		public void LoadPlugins(string filename)
		{
		}

		public void LoadPlugins(byte[] plugins)
		{
		}

		public void SavePlugins(string filename)
		{
		}

		public byte[] SavePlugins()
		{
			return null;
		}

		public void LoadLocalStorage(string filename)
		{
		}

		public void LoadLocalStorage(byte[] storage)
		{
		}

		public void SaveLocalStorage(string filename)
		{
		}

		public byte[] SaveLocalStorage()
		{
			return null;
		}

		/// <summary>
		/// The chained assignment sets all seven outputs to 0 in one statement. A caller therefore
		/// receives latitude 0 and longitude 0 as an ordinary position rather than a failure, and
		/// SetGeoposition does not change this.
		/// </summary>
		public void GetGeoposition(
			out double latitude, out double longitude, out double accuracy,
			out double altitude, out double altitudeAccuracy,
			out double heading, out double speed)
		{
			latitude = longitude = accuracy = altitude = altitudeAccuracy = heading = speed = 0;
		}

		public void SetGeoposition(
			double latitude, double longitude, double accuracy,
			double altitude, double altitudeAccuracy,
			double heading, double speed)
		{
		}

		public void HidePlugin(string name, string filename, string description, string version)
		{
		}

		public string GetProxy()
		{
			return string.Empty;
		}

		public void ClearProxy()
		{
		}

		public void ResetTabsToDefault()
		{
		}

		public void SetScreenPreference(string pref, int value)
		{
		}

		public void SetScreenPreference(ScreenPreference pref, int value)
		{
		}

		public ScreenOrientation ScreenOrientation { get; set; }

		public void SetWindowPreference(string pref, int value)
		{
		}

		public void SetWindowPreference(WindowPreference pref, int value)
		{
		}

		public void SetAudioPreference(AudioPreference pref, string value)
		{
		}

		public string SaveAudioPreference()
		{
			return string.Empty;
		}

		public void LoadAudioPreference(string value)
		{
		}

		public void SetWebGLPreference(WebGLPreference pref, string value)
		{
		}

		public void SetWebGLExtensions(IEnumerable<WebGLExtension> extensions)
		{
		}

		public void SetAvailiableContexts(IEnumerable<CanvasContext> contexts)
		{
		}

		public void SetShaderPrecisionFormat(
			ShaderType shaderType, ShaderPrecisionType precisionType, ShaderPrecisionFormat format)
		{
		}

		public string SaveWebGLPreference()
		{
			return string.Empty;
		}

		public void LoadWebGLPreference(string value)
		{
		}

		public void SetWindowSize(int width, int height)
		{
		}

		public void SetWindowSizeInternal(int width, int height, bool needNotification)
		{
		}

		/// <summary>
		/// Every argument is ignored, and the same non-null _element comes back on each call.
		/// </summary>
		public IHtmlElement FindElementByIntelliSearch(string form, string className, bool isLink, bool inBlocked)
		{
			return _element;
		}

		public void SendText(string text, int latency)
		{
		}

		public void Click(
			int xMin, int xMax, int yMin, int yMax, MouseButtonClickType mouseButtonClick, ClickDistributionType clickDistribution)
		{
		}

		/// <summary>
		/// Returns -1 for every name, as both GetScreenPreference overloads do. The
		/// Set...Preference methods do not affect these results.
		/// </summary>
		public int GetWindowPreference(string pref)
		{
			return -1;
		}

		public int GetScreenPreference(string pref)
		{
			return -1;
		}

		public int GetScreenPreference(ScreenPreference pref)
		{
			return -1;
		}

		public void IntelliSearchSetBase(int revision, string path, string password)
		{
		}

		public void IntelliSearchSetAdditionalBase(string path)
		{
		}
		public string AdditionalBase { get; set; }

		public void SwitchPopupMode(WorkModeStates state, Guid id)
		{
		}

		public string Title { get; set; }

		public void ProcessStarted(IEnumerable<int> ids)
		{
		}

		public void ProcessStopped(int pid)
		{
		}

		public void MinimizeMemory()
		{
		}

		public void WaitForPreparing()
		{
		}

		/// <summary>
		/// GetBrowserPreference gives null and SetBrowserPreference reports false for every name,
		/// so reading back a value just set still yields null.
		/// </summary>
		public object GetBrowserPreference(string name)
		{
			return null;
		}

		public bool SetBrowserPreference(string name, object value)
		{
			return false;
		}

		public string GetHiddenNavigatorFields()
		{
			return string.Empty;
		}

		public IEnumerable<string> GetFonts()
		{
			return new List<string>();
		}

		public IEnumerable<string> GetOriginalFonts()
		{
			return new List<string>();
		}

		public string FontsFolder { get; set; }

		/// <summary>
		/// Reports false for every font. GetFonts and GetOriginalFonts return new empty lists
		/// whatever ShowFont, HideFont or LoadFonts received.
		/// </summary>
		public bool ShowFont(string font)
		{
			return false;
		}

		public void HideFont(string font)
		{
		}

		public void LoadFonts(string filename)
		{
		}

		public void LoadFonts(byte[] fonts)
		{
		}

		public void SaveFonts(string filename)
		{
		}

		public byte[] SaveFonts()
		{
			return null;
		}

		public IEnumerable<WebRtcDeviceItem> GetWebRtcDevices()
		{
			return new List<WebRtcDeviceItem>();
		}

		public void ShowWebRtcDevice(string device)
		{
		}

		public void HideWebRtcDevice(string device)
		{
		}

		public void ReplaceWebRtcDevices(IEnumerable<WebRtcDeviceItem> devices)
		{
		}

		public void LoadWebRtcDevices(string filename)
		{
		}

		public void LoadWebRtcDevices(byte[] devices)
		{
		}

		public void SaveWebRtcDevices(string filename)
		{
		}

		public byte[] SaveWebRtcDevices()
		{
			return null;
		}

		/// <summary>
		/// Both paths are the empty string rather than null, so Path.Combine with them gives a path
		/// relative to the current directory.
		/// </summary>
		public string ProfilePath
		{
			get { return string.Empty; }
		}

		public string CachePath
		{
			get { return string.Empty; }
		}

		public void FlushDataOnDisk()
		{
		}

		public void LoadIndexedDb(byte[] databases)
		{
		}

		public void LoadIndexedDb(string filename)
		{
		}

		public byte[] SaveIndexedDb()
		{
			return null;
		}

		public void SaveIndexedDb(string filename)
		{
		}

		/// <summary>
		/// The getter returns the enum default and the setter discards its value, so reading
		/// BrowserType after assigning it does not return what was assigned.
		/// </summary>
		public BrowserType BrowserType { get { return default(BrowserType); } set { } }

		public void CloseConnections(string winaddr)
		{
		}

		public bool UseToStringEmulation { get; set; }
		public bool UseJsFeatures { get; set; }
		public bool UseFullMouseEmulation { get; set; }
		public bool AllowNotification { get; set; }
		public string LastNotificationTitle { get { return string.Empty; } }
		public string LastNotificationText { get { return string.Empty; } }
		public bool AllowTouchEvent { get; set; }
		public bool InstancePreparing { get; set; }
		public string BrowserArguments { get; set; }
		public string SpecialArguments { get; set; }

		public void SetActiveTab(ITab tab, bool silent)
		{
		}

		public void ChangeRequest(
			string regexUrl, IEnumerable<string> regexesForReplace, IEnumerable<string> datasForReplace, bool allTime = false)
		{
		}

		public void ChangeResponse(
			string regexUrl, IEnumerable<string> regexesForReplace, IEnumerable<string> datasForReplace, bool allTime = false)
		{
		}

		/// <summary>
		/// Returns an empty string for every key.
		/// </summary>
		public string GetTrafficItem(int key)
		{
			return "";
		}

		public void SetElementUnderMenu(IHtmlElement element)
		{
		}

		public void ClickIsCaptcha(IHtmlElement element)
		{
		}

		public void ClickNewClass(IHtmlElement element)
		{
		}

		public void ClickOldClass(IHtmlElement element)
		{
		}

		public void ClickTraining(IHtmlElement element)
		{
		}

		public void NextElement()
		{
		}

		public void IsSomeTypeField(string decision, bool enabledType)
		{
		}

		public void IsNotCaptchaField()
		{
		}

		/// <summary>
		/// Accepts any id, null included, and returns true.
		/// </summary>
		public bool SetProjectId(string id)
		{
			return true;
		}

		public void MouseOverCoordinates()
		{
		}

		/// <summary>
		/// Creates a new IntelliSearchDecisionTaken with its parameterless constructor on each
		/// call, so every caller gets its own object; the element and domain are ignored.
		/// </summary>
		public IntelliSearchDecisionTaken Decision(IHtmlElement element, string domain)
		{
			return new IntelliSearchDecisionTaken();
		}

		public void BeforeSetValue(string valueType, string value, string executedValue, string useOneAnswer)
		{
		}

		public void ShowElement(string attribute, string tag, string value, int index)
		{
		}

		/// <summary>
		/// Returns false for every combination of arguments.
		/// </summary>
		public bool Training(string domain, string attribute, string value, string tag, string type, string valuesTag, int index)
		{
			return false;
		}

		public void BarButtonClick(IntelliSearchButtonTypeEnum buttonType)
		{
		}

		/// <summary>
		/// TrafficStatistic is null, not an empty collection, while GetTraffic returns an empty
		/// list. Code reading statistics must check for null.
		/// </summary>
		public SortedList<long, TrafficElement> TrafficStatistic { get { return null; } }
		public void Clear(string winaddr = null)
		{
		}

		public void ClearActive()
		{
		}

		public void RecordMode(bool needRecord)
		{
		}

		/// <summary>
		/// SetContentPolicy does not write to either property, so they change only through their
		/// setters; DomainsList starts null.
		/// </summary>
		public List<DomainSettings> DomainsList { get; set; }
		public TrafficPolicy TrafficPolitics { get; set; }
		public void SetContentPolicy(TrafficPolicy policy, IEnumerable<DomainSettings> domains)
		{
		}

		/// <summary>
		/// Like the events above, this one is not raised by any member here.
		/// </summary>
		public event EventHandler<TrafficStatisticsEventArgs> TrafficStatisticsChanged;
		public string RequestHeaders(int id)
		{
			return string.Empty;
		}

		/// <summary>
		/// Body queries return null arrays for any id, while the header, cookie and type queries
		/// return empty strings.
		/// </summary>
		public string[] RequestBody(int id)
		{
			return null;
		}

		public string[] RequestReplacedBody(int id)
		{
			return null;
		}

		public string RequestCookies(int id)
		{
			return string.Empty;
		}

		public string ResponseHeaders(int id)
		{
			return string.Empty;
		}

		public byte[] ResponseBody(int id)
		{
			return null;
		}

		public byte[] ResponseReplacedBody(int id)
		{
			return null;
		}

		public string ResponseType(int id)
		{
			return string.Empty;
		}

		public string ResponseCookies(int id)
		{
			return string.Empty;
		}

		public List<string> GetTraffic(
			string winaddr,
			IEnumerable<string> urlFilters,
			IEnumerable<string> headerFilters,
			IEnumerable<string> bodyFilters)
		{
			return new List<string>();
		}

		public void ShowDevTools()
		{
		}

		public void CloseDevTools()
		{
		}

		/// <summary>
		/// The extension members return null, and UninstallExtension returns false. Code that
		/// installs and then activates must handle null at each step.
		/// </summary>
		public IExtensionData InstallCrxExtension(string path)
		{
			return null;
		}

		public bool UninstallExtension(string id)
		{
			return false;
		}

		public ITab ActivateExtension(string id)
		{
			return null;
		}

		public string GetExtensionSettingsPageUrl(string id)
		{
			return null;
		}

		public string GetExtensionDetailsPageUrl(string id)
		{
			return null;
		}

		public bool AutoRetry { get; set; }
		public int AutoRetryMaxAttempts { get; set; }
		public bool AutoRetry5xxResponses { get; set; }
		public int FrameRate { get; set; }
		public int AnimationFrameRate { get; set; }
		/// <summary>
		/// Nullable, so it starts null rather than false, unlike the other flags in this class.
		/// </summary>
		public bool? ClearTrafficWhenNavigate { get; set; }
		public double DevicePixelRatio { get; set; }
		public string NavigatorPermissions { get; set; }
		public string SpeechSynthesisVoices { get; set; }
		/// <summary>
		/// A get-only auto-property with no initializer and no constructor, so it is false for
		/// every instance.
		/// </summary>
		public bool UsesFolderProfile { get; }
		public bool AppyPerforming { get; set; }
		public IExtensionData[] GetAllExtensions()
		{
			return null;
		}

		public void UninstallCustomExtensions()
		{
		}

		public bool HCaptchaCaptureEnabled { get; set; }
	}
}
