/*
 * Builds a dark diagram theme: a table of SVG icons keyed by pipe-separated tags, one
 * ActionSettings object for each action kind, and the colors of the start and end blocks. All
 * values are fixed literals. The constructor sets them into overriding get-only auto-properties,
 * so each instance's references cannot be reassigned once construction ends. Most action settings
 * use one of three looks: a filled icon background, a dark icon background with a two-pixel
 * colored border, or a transparent icon background. Settings and Alert instead carry a nested list
 * of variants. Many accent colors repeat the tint of the matching SVG icon, so recoloring a group
 * usually means editing both places.
 */
using System.Collections.Generic;
using ThemeManager.Properties;
using DevExpress.Utils.Svg;
using System.Drawing;
using System.Collections.ObjectModel;

namespace ThemeManager.DiagramThemes
{
    /// <summary>
    /// Темная тема (Modern Theme 2)
    /// </summary>
    internal class EATModern2DarkTheme : AEachActionsDarkTheme
    {
        #region Properties

        /// <summary>
        /// Коллекция настроек иконок
        /// </summary>
        public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }

        /// <summary>
        /// Настройки окраса действия Settings
        /// </summary>
        public override ActionSettings SettingsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Tab Manage
        /// </summary>
        public override ActionSettings TabManageActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Cookies
        /// </summary>
        public override ActionSettings CookiesActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Extensions
        /// </summary>
        public override ActionSettings ExtensionsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия ZB Integration
        /// </summary>
        public override ActionSettings ZbIntegrationActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Article Extraction
        /// </summary>
        public override ActionSettings ArticleExtractionActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Context Recognition
        /// </summary>
        public override ActionSettings ContextRecognitionActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Db
        /// </summary>
        public override ActionSettings DbActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Directories
        /// </summary>
        public override ActionSettings DirectoriesActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Files
        /// </summary>
        public override ActionSettings FilesActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Image Processing
        /// </summary>
        public override ActionSettings ImageProcessingActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Json Xml
        /// </summary>
        public override ActionSettings JsonXmlActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Profile
        /// </summary>
        public override ActionSettings ProfileActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Random
        /// </summary>
        public override ActionSettings RandomGenerateActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Sms
        /// </summary>
        public override ActionSettings SmsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Text Processing
        /// </summary>
        public override ActionSettings TextProcessingActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Variable Processing
        /// </summary>
        public override ActionSettings VariableProcessingActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Word Ai
        /// </summary>
        public override ActionSettings WordAiSpintaxActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Avd Operations
        /// </summary>
        public override ActionSettings AvdOperationsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Captcha
        /// </summary>
        public override ActionSettings CaptchaDroidActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Get Value
        /// </summary>
        public override ActionSettings GetValueDroidActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Rise Event
        /// </summary>
        public override ActionSettings RiseEventDroidActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Set Value
        /// </summary>
        public override ActionSettings SetValueDroidActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Image Click
        /// </summary>
        public override ActionSettings ImageClickDroidActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Keys
        /// </summary>
        public override ActionSettings KeysDroidActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Swipe
        /// </summary>
        public override ActionSettings SwipeActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Touch
        /// </summary>
        public override ActionSettings TouchActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Utils
        /// </summary>
        public override ActionSettings UtilsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Image Click
        /// </summary>
        public override ActionSettings ImageClickActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Keys
        /// </summary>
        public override ActionSettings KeysActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Mouse
        /// </summary>
        public override ActionSettings MouseActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Pageview Simulation
        /// </summary>
        public override ActionSettings PageviewSimulationActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Directories Ftp
        /// </summary>
        public override ActionSettings DirectoriesFtpActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Files Ftp
        /// </summary>
        public override ActionSettings FilesFtpActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Get
        /// </summary>
        public override ActionSettings GetActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Post
        /// </summary>
        public override ActionSettings PostActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Put
        /// </summary>
        public override ActionSettings PutActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Delete
        /// </summary>
        public override ActionSettings DeleteActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Head
        /// </summary>
        public override ActionSettings HeadActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Options
        /// </summary>
        public override ActionSettings OptionsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Patch
        /// </summary>
        public override ActionSettings PatchActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Trace
        /// </summary>
        public override ActionSettings TraceActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия List Operations
        /// </summary>
        public override ActionSettings ListOperationsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Alert
        /// </summary>
        public override ActionSettings AlertActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия If
        /// </summary>
        public override ActionSettings IfActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Pause
        /// </summary>
        public override ActionSettings PauseActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Wait For User
        /// </summary>
        public override ActionSettings WaitForUserActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Switch
        /// </summary>
        public override ActionSettings SwitchActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Receive
        /// </summary>
        public override ActionSettings ReceiveActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Send
        /// </summary>
        public override ActionSettings SendActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия C-Sharp
        /// </summary>
        public override ActionSettings CSharpActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Visual Studio Project
        /// </summary>
        public override ActionSettings VisualStudioProjectActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Java Script
        /// </summary>
        public override ActionSettings JavaScriptActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия PHP
        /// </summary>
        public override ActionSettings PHPActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Process Start
        /// </summary>
        public override ActionSettings ProcessStartActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Plugin
        /// </summary>
        public override ActionSettings PluginActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Project In Project
        /// </summary>
        public override ActionSettings ProjectInProjectActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Get Proxy
        /// </summary>
        public override ActionSettings GetProxyActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Captcha
        /// </summary>
        public override ActionSettings AsyncCaptchaActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Captcha
        /// </summary>
        public override ActionSettings CaptchaActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Data
        /// </summary>
        public override ActionSettings DataActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Get Value
        /// </summary>
        public override ActionSettings GetValueActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Navigate
        /// </summary>
        public override ActionSettings NavigateActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Parse Page
        /// </summary>
        public override ActionSettings ParsePageActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Rise Event
        /// </summary>
        public override ActionSettings RiseEventActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Set Value
        /// </summary>
        public override ActionSettings SetValueActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Solve ReCaptcha2
        /// </summary>
        public override ActionSettings SolveReCaptcha2ActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Solve HCaptcha
        /// </summary>
        public override ActionSettings SolveHCaptchaActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Tab Settings
        /// </summary>
        public override ActionSettings TabSettingsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Touch
        /// </summary>
        public override ActionSettings HtmlElementTouchActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Swipe
        /// </summary>
        public override ActionSettings HtmlElementSwipeActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Check Text
        /// </summary>
        public override ActionSettings CheckTextActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Table Operations
        /// </summary>
        public override ActionSettings TableOperationsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Spreadsheet Operations
        /// </summary>
        public override ActionSettings GoogleSpreadsheetOperationsActionSettings { get; }

        /// <summary>
        /// Настройки окраса действия Start
        /// </summary>
        public override StartActionSettings StartColor { get; }

        /// <summary>
        /// Настройки окраса действия Good End
        /// </summary>
        public override StartActionSettings GoodEndColor { get; }

        /// <summary>
        /// Настройки окраса действия Bad End
        /// </summary>
        public override StartActionSettings BadEndColor { get; }

        #endregion

        /// <summary>
        /// Get-only auto-properties can be assigned only here or in an initializer, so this
        /// constructor is where every value of the theme is set. It builds each value into a local
        /// and then assigns it. Nothing in it reads another property, so the order of the blocks
        /// below has no effect on the result. Any exception thrown here, for example by a resource
        /// getter or by Color.FromArgb, leaves the theme unconstructed rather than half filled.
        /// </summary>
        public EATModern2DarkTheme()
        {
            // The icon table is built as a plain array and then wrapped. After construction the
            // wrapper is the only reference to it, so nothing in this class can change the entries
            // later. Each entry ties a search tag to an SVG resource and, in most cases, to the
            // color that tints it.
            var iconsSettings = new[]
            {
                new SvgIconSettings 
                { 
                    // Tags are pipe-separated strings that start with "action" or "block". Action
                    // tags always have three segments, such as group and operation, with "None"
                    // when there is no operation. Block tags have two or three segments, as
                    // "block|List" and "block|BotUI|None" show. A new entry should copy the exact
                    // form already used for its kind. The three-argument Color.FromArgb used
                    // throughout gives a fully opaque color, with alpha 255.
                    TagForSearch = "action|Profile|Load",
                    SvgIcon = Resources.Modern2ProfileSvg,
                    IconColor = System.Drawing.Color.FromArgb(115, 170, 150) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|File|None",
                    SvgIcon = Resources.Modern2FileProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(60, 190, 120) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Sms|None",
                    SvgIcon = Resources.Modern2SMSSvg,
                    IconColor = System.Drawing.Color.FromArgb(120, 200, 80) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Directory|None",
                    SvgIcon = Resources.Modern2DirectoryProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(160, 190, 90) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Db|Query",
                    SvgIcon = Resources.Modern2DBSvg,
                    IconColor = System.Drawing.Color.FromArgb(130, 170, 120) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Random|None",
                    SvgIcon = Resources.Modern2RandomSvg,
                    IconColor = System.Drawing.Color.FromArgb(60, 180, 190) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|TextProcessing|None",
                    SvgIcon = Resources.Modern2TextProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(60, 170, 140) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|JsonXml|None",
                    SvgIcon = Resources.Modern2JsonXmlSvg,
                    IconColor = System.Drawing.Color.FromArgb(80, 200, 110) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|ImageProcessing|None",
                    SvgIcon = Resources.Modern2ImageProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(20, 190, 160) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|VariableOperations|None",
                    SvgIcon = Resources.Modern2VariableProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(100, 200, 60) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Spintax|WordAi",
                    SvgIcon = Resources.Modern2ContentGenerationSvg,
                    IconColor = System.Drawing.Color.FromArgb(160, 180, 100) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|ContentAnalysis|ArticleExtraction",
                    SvgIcon = Resources.Modern2ArticleExtrSvg,
                    IconColor = System.Drawing.Color.FromArgb(90, 170, 160) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|ContentAnalysis|ContextRecognition",
                    SvgIcon = Resources.Modern2ContextRecognitionSvg,
                    IconColor = System.Drawing.Color.FromArgb(90, 170, 160) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|List|None",
                    SvgIcon = Resources.Modern2ListOperationSvg,
                    IconColor = System.Drawing.Color.FromArgb(60, 140, 230) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|List",
                    SvgIcon = Resources.DefaultStaticBlockList, 
                    UseColorForSvg = false 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Table|GetSell",
                    SvgIcon = Resources.Modern2TableOperationSvg,
                    IconColor = System.Drawing.Color.FromArgb(40, 170, 140) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|Table",
                    SvgIcon = Resources.DefaultStaticBlockTable, 
                    UseColorForSvg = false
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|GoogleSpreadsheet", 
                    SvgIcon = Resources.DefaultStaticBlockGoogleSpreadsheet, 
                    UseColorForSvg = false 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE",
                    SvgIcon = Resources.Modern2BrowserSvg,
                    IconColor = System.Drawing.Color.FromArgb(130, 140, 160) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|WB_TAB_NONE",
                    SvgIcon = Resources.Modern2TabControlSvg,
                    IconColor = System.Drawing.Color.FromArgb(65, 160, 250) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|WB_COOKIES_NONE",
                    SvgIcon = Resources.Modern2BrowserCookiesSvg,
                    IconColor = System.Drawing.Color.FromArgb(230, 150, 50) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE",
                    SvgIcon = Resources.Modern2BrowserExtensionsSvg,
                    IconColor = System.Drawing.Color.FromArgb(20, 145, 255) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE", 
                    SvgIcon = Resources.Modern2ZbIntegrationSvg16, 
                    IconColor = System.Drawing.Color.FromArgb(0, 160, 255) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATE",
                    SvgIcon = Resources.Modern2NavigateSvg,
                    IconColor = System.Drawing.Color.FromArgb(30, 175, 245) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|CMD_DOM_HTML",
                    SvgIcon = Resources.Modern2DOMSvg,
                    IconColor = System.Drawing.Color.FromArgb(50, 135, 235) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|SetAttribute",
                    SvgIcon = Resources.Modern2SetValueSvg,
                    IconColor = System.Drawing.Color.FromArgb(85, 135, 225) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|GetAttribute",
                    SvgIcon = Resources.Modern2GetValueSvg,
                    IconColor = System.Drawing.Color.FromArgb(110, 140, 220) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|RiseEvent",
                    SvgIcon = Resources.Modern2RiseEventSvg,
                    IconColor = System.Drawing.Color.FromArgb(140, 120, 230) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|Recognize",
                    SvgIcon = Resources.Modern2CaptchaRecognitionSvg,
                    IconColor = System.Drawing.Color.FromArgb(95, 145, 195) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|SolveReCaptcha2",
                    SvgIcon = Resources.Modern2SolveRecaptcha2Svg,
                    IconColor = System.Drawing.Color.FromArgb(110, 140, 250) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|SolveHCaptcha",
                    SvgIcon = Resources.Modern2SolveHCaptchaSvg,
                    IconColor = System.Drawing.Color.FromArgb(55, 180, 215) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT",
                    SvgIcon = Resources.Modern2TabSettingsSvg,
                    IconColor = System.Drawing.Color.FromArgb(65, 160, 250) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|ParsePage",
                    SvgIcon = Resources.Modern2ParsePageSvg,
                    IconColor = System.Drawing.Color.FromArgb(70, 185, 230) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|TouchEvent",
                    SvgIcon = Resources.Modern2TouchSvg,
                    IconColor = System.Drawing.Color.FromArgb(140, 120, 230) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|SwipeEvent",
                    SvgIcon = Resources.Modern2SwipeSvg,
                    IconColor = System.Drawing.Color.FromArgb(140, 120, 230) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTMLElement|CheckText",
                    SvgIcon = Resources.Modern2CheckTextSvg,
                    IconColor = System.Drawing.Color.FromArgb(50, 135, 235) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Logic|If",
                    SvgIcon = Resources.Modern2IfSvg,
                    IconColor = System.Drawing.Color.FromArgb(245, 105, 145) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Logic|Switch",
                    SvgIcon = Resources.Modern2SwitchSvg,
                    IconColor = System.Drawing.Color.FromArgb(230, 80, 80) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Logic|Alert",
                    SvgIcon = Resources.Modern2AlertInfoSvg,
                    IconColor = System.Drawing.Color.FromArgb(240, 120, 115) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Logic|Pause",
                    SvgIcon = Resources.Modern2PauseSvg,
                    IconColor = System.Drawing.Color.FromArgb(240, 105, 70) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION",
                    SvgIcon = Resources.Modern2UserActionsSvg,
                    IconColor = System.Drawing.Color.FromArgb(245, 95, 135) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|BadEnd",
                    SvgIcon = Resources.Modern2BadEndSvg,
                    IconColor = System.Drawing.Color.FromArgb(230, 80, 80) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|GoodEnd",
                    SvgIcon = Resources.Modern2GoodEndSvg,
                    IconColor = System.Drawing.Color.FromArgb(30, 170, 140) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Mail|Receive",
                    SvgIcon = Resources.Modern2MailProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(245, 170, 30) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Mail|Send",
                    SvgIcon = Resources.Modern2MailSendProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(245, 170, 30) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Emulation|MouseClick",
                    SvgIcon = Resources.Modern2MouseEmuationSvg,
                    IconColor = System.Drawing.Color.FromArgb(220, 115, 145) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Emulation|KeyBoard",
                    SvgIcon = Resources.Modern2KeyboardEmulationSvg,
                    IconColor = System.Drawing.Color.FromArgb(220, 115, 145) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Emulation|PageviewSimulation",
                    SvgIcon = Resources.Modern2MouseMoveEmulationSvg,
                    IconColor = System.Drawing.Color.FromArgb(220, 120, 150) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|ProxyChecker|GetProxy",
                    SvgIcon = Resources.Modern2GetProxySvg,
                    IconColor = System.Drawing.Color.FromArgb(200, 140, 100) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTTP|Get",
                    SvgIcon = Resources.Modern2GetSvg,
                    IconColor = System.Drawing.Color.FromArgb(245, 130, 40) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTTP|Post",
                    SvgIcon = Resources.Modern2PostSvg,
                    IconColor = System.Drawing.Color.FromArgb(228, 145, 50) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|HTTP|Put",
                    SvgIcon = Resources.Modern2HttpSvg,
                    IconColor = System.Drawing.Color.FromArgb(230, 165, 30) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|FTPFile|Download",
                    SvgIcon = Resources.Modern2FileFtpSvg,
                    IconColor = System.Drawing.Color.FromArgb(200, 160, 65) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|FTPDirectory|Download",
                    SvgIcon = Resources.Modern2DirectoryFtpSvg,
                    IconColor = System.Drawing.Color.FromArgb(225, 180, 50) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|FtpConnection", 
                    SvgIcon = Resources.DefaultStaticBlockFtpConnection, 
                    IconColor = System.Drawing.Color.FromArgb(130, 130, 140), 
                    UseColorForSvg = true 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|Project|ProjectInProject",
                    SvgIcon = Resources.Modern2ProjectInProjectSvg,
                    IconColor = System.Drawing.Color.FromArgb(130, 185, 145) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|StickyNote",
                    SvgIcon = Resources.Modern2NoteSvg,
                    IconColor = System.Drawing.Color.FromArgb(240, 110, 20) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|BotUI|None", 
                    SvgIcon = Resources.DefaultStaticBlockBotUI, 
                    UseColorForSvg = false 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|Protection", 
                    SvgIcon = Resources.DefaultStaticBlockProtection, 
                    IconColor = System.Drawing.Color.FromArgb(130, 130, 140), 
                    UseColorForSvg = true 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|InputSettings|None", 
                    SvgIcon = Resources.DefaultStaticBlockInputSettings, 
                    IconColor = System.Drawing.Color.FromArgb(130, 130, 140), 
                    UseColorForSvg = true 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|OwnCode|JavaScript",
                    SvgIcon = Resources.Modern2JavaScriptSvg,
                    IconColor = System.Drawing.Color.FromArgb(225, 110, 110) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|OwnCode|LaunchProgram",
                    SvgIcon = Resources.Modern2ProcessStartSvg,
                    IconColor = System.Drawing.Color.FromArgb(235, 110, 90) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|OwnCode|CSharp",
                    SvgIcon = Resources.Modern2CSharpSvg,
                    IconColor = System.Drawing.Color.FromArgb(235, 85, 85) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|OwnCode|VisualStudioProject",
                    SvgIcon = Resources.Modern2VisualStudioProjectSvg,
                    IconColor = System.Drawing.Color.FromArgb(235, 85, 85) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|GACReferences|None", 
                    SvgIcon = Resources.DefaultStaticBlockGACReferences, 
                    IconColor = System.Drawing.Color.FromArgb(130, 130, 140), 
                    UseColorForSvg = true 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "block|OwnCodeUsings|None", 
                    SvgIcon = Resources.DefaultStaticBlockOwnCodeUsing, 
                    IconColor = System.Drawing.Color.FromArgb(130, 130, 140), 
                    UseColorForSvg = true 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|AvdManager|None",
                    SvgIcon = Resources.Modern2AndroidSvg,
                    IconColor = System.Drawing.Color.FromArgb(53, 186, 155) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|AvdManager|SettingsSubGroup",
                    SvgIcon = Resources.Modern2AndroidSvg,
                    IconColor = System.Drawing.Color.FromArgb(53, 186, 155) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|DroidUtils|None",
                    SvgIcon = Resources.Modern2BrowserSvg,
                    IconColor = System.Drawing.Color.FromArgb(53, 186, 155) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|DroidUtils|AppsSubGroup",
                    SvgIcon = Resources.Modern2AndroidSvg,
                    IconColor = System.Drawing.Color.FromArgb(53, 186, 155) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|CalabashManipulation|GetAttribute",
                    SvgIcon = Resources.Modern2GetValueSvg,
                    IconColor = System.Drawing.Color.FromArgb(74, 136, 218) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|CalabashManipulation|CheckText",
                    SvgIcon = Resources.Modern2CheckTextSvg,
                    IconColor = System.Drawing.Color.FromArgb(50, 135, 235) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|CalabashManipulation|SetValue",
                    SvgIcon = Resources.Modern2SetValueSvg,
                    IconColor = System.Drawing.Color.FromArgb(74, 136, 218) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|CalabashManipulation|RiseEvent",
                    SvgIcon = Resources.Modern2RiseEventSvg,
                    IconColor = System.Drawing.Color.FromArgb(185, 110, 216) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|DroidEmulation|Touch",
                    SvgIcon = Resources.Modern2TouchSvg,
                    IconColor = System.Drawing.Color.FromArgb(235, 90, 90) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|DroidEmulation|Swipe",
                    SvgIcon = Resources.Modern2SwipeSvg,
                    IconColor = System.Drawing.Color.FromArgb(235, 90, 90) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|DroidEmulation|KeyPress",
                    SvgIcon = Resources.Modern2KeyboardEmulationSvg,
                    IconColor = System.Drawing.Color.FromArgb(235, 90, 90) 
                },
                new SvgIconSettings 
                { 
                    TagForSearch = "action|DroidFile|None",
                    SvgIcon = Resources.Modern2FileProcessingSvg,
                    IconColor = System.Drawing.Color.FromArgb(60, 190, 120) 
                }
            };

            // The ReadOnlyCollection stops callers from adding, removing or replacing entries
            // through IconsSettings. The SvgIconSettings objects it holds are still the same
            // instances built above. Some resources appear under more than one tag:
            // Modern2AndroidSvg serves three AvdManager and DroidUtils tags, and Modern2BrowserSvg
            // serves both the browser settings tag and "action|DroidUtils|None".
            IconsSettings = new ReadOnlyCollection<SvgIconSettings>(iconsSettings);

            // The outer object sets only AdditionalActionSettings and leaves its own colors and
            // image at the ActionSettings defaults. The visible styling of this action therefore
            // comes entirely from the nested list. The list holds fourteen variants and is wrapped
            // read-only in the same way as the icon table.
            var settingsActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(
                    new[] 
                    {
                        new ActionSettings
                        {
                            // The first variant uses 130,140,160, the same gray that tints the
                            // "action|WebBrowser|WB_SETTINGS_NONE" SVG icon. The remaining
                            // thirteen use the lighter 150,155,165. The first and last entries
                            // share the Modern2Browser image and differ only in that color. The
                            // entries carry no tag or name, so keep their order when adding or
                            // removing one.
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(130, 140, 160),
                            LineColor = Color.FromArgb(130, 140, 160),
                            IconImage = Resources.Modern2Browser
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserAdv
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserAudioContext
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserClearCash
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserClearCookie
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserGeo
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserImage
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserMedia
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserNotification
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserCertificate
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserSetProxy
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserStartInstance
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2BrowserTimezone
                        },
                        new ActionSettings
                        {
                            ActionBackgroundColorType = ColorType.Gray,
                            IconBackgroundColor = Color.FromArgb(150, 155, 165),
                            LineColor = Color.FromArgb(150, 155, 165),
                            IconImage = Resources.Modern2Browser
                        }
                    })
            };

            // This is assigned only after the whole nested list is built, because the object
            // initializer must finish before the local exists. Every variant in the list has icon
            // background equal to line color, so a recolor must change both values in each entry
            // to keep them matched.
            SettingsActionSettings = settingsActionSettings;

            // This is the outlined look. The icon sits on the dark 0x3C,0x3C,0x46 background,
            // which is 60,60,70 in decimal, and a two-pixel border supplies the accent. The border
            // and line color 0x41,0xA0,0xFA is 65,160,250, the same tint as the "WB_TAB_NONE" icon
            // and the Tab Settings action below.
            var tabManageActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(0x41, 0xA0, 0xFA),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(0x41, 0xA0, 0xFA),
                    IconImage = Resources.Modern2TabControl
                };

            // Although the icon background is dark here, the accent still reaches the diagram
            // through LineColor. In the outlined style, a new accent must change both
            // IconBorderColor and LineColor.
            TabManageActionSettings = tabManageActionSettings;

            // This is the filled look: the icon background and the line share one accent and no
            // border is drawn. 0xE6,0x96,0x32 is 230,150,50, which matches the tint of the
            // "WB_COOKIES_NONE" SVG icon, and the action is grouped under the orange background
            // type.
            var cookiesActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(0xE6, 0x96, 0x32),
                    LineColor = Color.FromArgb(0xE6, 0x96, 0x32),
                    IconImage = Resources.Modern1BrowserCookies
                };

            // Only the hex form of the color appears here. When searching for a color by its
            // decimal value, such as 230,150,50, this entry will not turn up unless the hex form
            // is searched as well.
            CookiesActionSettings = cookiesActionSettings;

            // 0x14,0x91,0xFF converts to 20,145,255, the tint of the "WB_EXTENSIONS_NONE" icon.
            // Color.FromArgb accepts each component only from 0 to 255 and throws
            // ArgumentException outside that range. 0xFF is the largest allowed value.
            var extensionsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(0x14, 0x91, 0xFF),
                    LineColor = Color.FromArgb(0x14, 0x91, 0xFF),
                    IconImage = Resources.Modern1BrowserExtensions
                };

            // The Cookies and Extensions blocks have the same shape and differ only in background
            // type, color and image. Together they form the filled pattern that most of the
            // actions below follow.
            ExtensionsActionSettings = extensionsActionSettings;

            // This uses the same 0,160,255 as the "action|ZbIntegration|ZB_INTEGRATION_NONE" icon.
            // A zero component is valid for Color.FromArgb. The blue background type groups it
            // with the browser-related actions.
            var zbIntegrationActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(0, 160, 255),
                    LineColor = Color.FromArgb(0, 160, 255),
                    IconImage = Resources.Modern2ZbIntegration
                };

            // As with every ActionSettings below, this instance is not shared with any other
            // property. Even actions whose values are identical get their own object, so a setter
            // called later on one cannot affect another.
            ZbIntegrationActionSettings = zbIntegrationActionSettings;

            // Article Extraction and Context Recognition below share the green type and the color
            // 90,170,160, which is also the tint of both "action|ContentAnalysis|..." icons. Only
            // the image tells the two apart.
            var articleExtractionActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(90, 170, 160),
                    LineColor = Color.FromArgb(90, 170, 160),
                    IconImage = Resources.Modern2ArticleExtraction
                };

            // Any change to the shared 90,170,160 has to be repeated in the Context Recognition
            // block and in the two ContentAnalysis icon entries to keep the group consistent.
            ArticleExtractionActionSettings = articleExtractionActionSettings;

            // This is identical to Article Extraction except for IconImage. That follows the
            // pattern used in this file when two operations of one group differ only by their
            // picture.
            var contextRecognitionActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(90, 170, 160),
                    LineColor = Color.FromArgb(90, 170, 160),
                    IconImage = Resources.Modern2ContextRecognition
                };

            // The value is assigned directly after it is built. The same assign-after-build
            // sequence repeats for every remaining action, with the local serving only to hold the
            // result of the initializer.
            ContextRecognitionActionSettings = contextRecognitionActionSettings;

            // This is the outlined look again: dark 60,60,70 background, two-pixel border and line
            // in 130,170,120. That accent equals the tint of the "action|Db|Query" icon.
            var dbActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(130, 170, 120),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(130, 170, 120),
                    IconImage = Resources.Modern2DB
                };

            // An outlined entry has four color-related settings, against two for a filled one.
            // Switching an action between the two looks means adding or removing ShowIconBorder,
            // IconBorderColor and IconBorderWidth and changing IconBackgroundColor, not just the
            // accent.
            DbActionSettings = dbActionSettings;

            // This is outlined with 160,190,90, the same tint as the "action|Directory|None" icon.
            // IconBorderWidth is 2 in every outlined entry in this file, so a different width here
            // would make this action stand out from the others.
            var directoriesActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(160, 190, 90),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(160, 190, 90),
                    IconImage = Resources.Modern2DirectoriesProcessing
                };

            // The local name and the property name both say "Directories". The matching icon tag
            // uses the singular "Directory", so a search by tag text must use the form written in
            // the icon table.
            DirectoriesActionSettings = directoriesActionSettings;

            // This is filled with 60,190,120. The same tint is given to both "action|File|None"
            // and "action|DroidFile|None" in the icon table, and both of those entries use
            // Modern2FileProcessingSvg.
            var filesActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(60, 190, 120),
                    LineColor = Color.FromArgb(60, 190, 120),
                    IconImage = Resources.Modern2FileProcessing
                };

            // Files and Directories share the green background type but use different looks: Files
            // is filled and Directories is outlined. The look is chosen for each action, not for
            // each color group.
            FilesActionSettings = filesActionSettings;

            // This is filled with 20,190,160, the same tint as the "action|ImageProcessing|None"
            // icon. As everywhere in the file, the components are in red, green, blue order.
            var imageProcessingActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(20, 190, 160),
                    LineColor = Color.FromArgb(20, 190, 160),
                    IconImage = Resources.Modern2ImageProcessing
                };

            // The image resource here is the raster counterpart Modern2ImageProcessing. The SVG
            // Modern2ImageProcessingSvg belongs to the icon table, and the two are set separately.
            ImageProcessingActionSettings = imageProcessingActionSettings;

            // This is filled with 80,200,110, matching the "action|JsonXml|None" icon tint. Like
            // all filled entries, IconBackgroundColor and LineColor hold the same value.
            var jsonXmlActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(80, 200, 110),
                    LineColor = Color.FromArgb(80, 200, 110),
                    IconImage = Resources.Modern2JsonXml
                };

            // JsonXml, TextProcessing and VariableProcessing all sit in the green group with their
            // own accents. Reusing one of those accents for a new green action would make the two
            // look the same on a diagram.
            JsonXmlActionSettings = jsonXmlActionSettings;

            // This is filled green with 117,170,150 and the Modern2Profile image. The icon table
            // gives "action|Profile|Load" its own tint, 115,170,150, so the two colors are set
            // independently.
            var profileActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(117, 170, 150),
                    LineColor = Color.FromArgb(117, 170, 150),
                    IconImage = Resources.Modern2Profile
                };

            // The property keeps the instance built just above. Profile sets no border, so
            // ShowIconBorder keeps its ActionSettings default.
            ProfileActionSettings = profileActionSettings;

            // This is outlined with 60,180,190, the tint of "action|Random|None". The property
            // name says "RandomGenerate" while the icon tag says "Random", and only the tag text
            // matters for icon lookup.
            var randomGenerateActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(60, 180, 190),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(60, 180, 190),
                    IconImage = Resources.Modern2Random
                };

            // Random, Db, Directories and SMS form the outlined members of the green group. Each
            // repeats the same dark 60,60,70 icon background and changes only the accent and
            // image.
            RandomGenerateActionSettings = randomGenerateActionSettings;

            // This is outlined with 120,200,80, which equals the "action|Sms|None" icon tint. The
            // raster image is Modern2SMS, while the icon table uses Modern2SMSSvg.
            var smsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(120, 200, 80),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(120, 200, 80),
                    IconImage = Resources.Modern2SMS
                };

            // Changing the 120,200,80 accent means editing IconBorderColor and LineColor here and
            // IconColor in the Sms icon entry, three places in total.
            SmsActionSettings = smsActionSettings;

            // This is filled with 60,170,140, the same as the "action|TextProcessing|None" icon
            // tint. It is close to the 40,170,140 of the table actions but not equal to it.
            var textProcessingActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(60, 170, 140),
                    LineColor = Color.FromArgb(60, 170, 140),
                    IconImage = Resources.Modern2TextProcessing
                };

            // TextProcessing keeps the plain filled look. No border settings are given, so the
            // ActionSettings defaults apply to them.
            TextProcessingActionSettings = textProcessingActionSettings;

            // This is filled with 100,200,60. The icon table tints
            // "action|VariableOperations|None" with the same value, even though the property name
            // says "VariableProcessing".
            var variableProcessingActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(100, 200, 60),
                    LineColor = Color.FromArgb(100, 200, 60),
                    IconImage = Resources.Modern2VariableProcessing
                };

            // The property is the only holder of this instance after the constructor returns,
            // because the local goes out of scope at the end of the constructor.
            VariableProcessingActionSettings = variableProcessingActionSettings;

            // This is filled with 160,180,100 and the Modern2ContentGeneration image. The icon tag
            // for this action is "action|Spintax|WordAi", whose third segment carries the name
            // that the property puts first.
            var wordAiSpintaxActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(160, 180, 100),
                    LineColor = Color.FromArgb(160, 180, 100),
                    IconImage = Resources.Modern2ContentGeneration
                };

            // The green group ends here for the general actions. Later green entries (Avd, Utils,
            // Plugin, ProjectInProject, Table and Spreadsheet) are spread through the remaining
            // constructor code instead of kept together.
            WordAiSpintaxActionSettings = wordAiSpintaxActionSettings;

            // This is filled with 53,186,155 and the raster Modern2AndroidPng. The same 53,186,155
            // tints all four AvdManager and DroidUtils entries in the icon table, so this color
            // marks the whole device group.
            var avdOperationsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(53, 186, 155),
                    LineColor = Color.FromArgb(53, 186, 155),
                    IconImage = Resources.Modern2AndroidPng
                };

            // Utils below reuses this exact color with a different image. The device actions share
            // one accent and are told apart by their picture alone.
            AvdOperationsActionSettings = avdOperationsActionSettings;

            // The device captcha action is filled blue with 74,136,218, the same accent as the
            // device get and set value actions below. Its image, Modern2CaptchaRecognition, is
            // also used by the browser Captcha action.
            var captchaDroidActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(74, 136, 218),
                    LineColor = Color.FromArgb(74, 136, 218),
                    IconImage = Resources.Modern2CaptchaRecognition
                };

            // The browser Captcha action further down uses 95,145,195 with the same image. That
            // lets the device and browser versions be told apart by color.
            CaptchaDroidActionSettings = captchaDroidActionSettings;

            // This is filled with 74,136,218, matching the
            // "action|CalabashManipulation|GetAttribute" icon tint. The Modern2GetValue image is
            // also used by the browser Get Value action.
            var getValueDroidActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(74, 136, 218),
                    LineColor = Color.FromArgb(74, 136, 218),
                    IconImage = Resources.Modern2GetValue
                };

            // The browser Get Value action uses 110,140,220 instead. Both must keep distinct
            // colors if the two actions are to look different, since their images are the same.
            GetValueDroidActionSettings = getValueDroidActionSettings;

            // This is purple with 185,110,216, the same tint as the
            // "action|CalabashManipulation|RiseEvent" icon. The browser Rise Event uses a
            // different purple, 140,120,230, with the same image.
            var riseEventDroidActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Purple,
                    IconBackgroundColor = Color.FromArgb(185, 110, 216),
                    LineColor = Color.FromArgb(185, 110, 216),
                    IconImage = Resources.Modern2RiseEvent
                };

            // Rise Event is the only device action given the purple background type. The device
            // get, set and captcha actions are blue.
            RiseEventDroidActionSettings = riseEventDroidActionSettings;

            // This has the same settings as device Get Value (blue, 74,136,218) except for the
            // Modern2SetValue image. The "action|CalabashManipulation|SetValue" icon carries the
            // same tint.
            var setValueDroidActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(74, 136, 218),
                    LineColor = Color.FromArgb(74, 136, 218),
                    IconImage = Resources.Modern2SetValue
                };

            // The three blue device actions differ only in their image, so a recolor of the group
            // means editing all three blocks and the matching Calabash icon entries.
            SetValueDroidActionSettings = setValueDroidActionSettings;

            // This is filled red with 235,90,90, the same accent used for the device Touch, Swipe
            // and Keys actions, for Switch, and for the Bad End block at the end of the
            // constructor.
            var imageClickDroidActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 90, 90),
                    LineColor = Color.FromArgb(235, 90, 90),
                    IconImage = Resources.Modern2ImageClick
                };

            // The non-device Image Click below has identical values but is built as its own
            // instance, so the two properties never share an object.
            ImageClickDroidActionSettings = imageClickDroidActionSettings;

            // This is red with a 235,90,90 icon background and the Modern2KeyboardEmulation image,
            // which it shares with the browser Keys action. The "action|DroidEmulation|KeyPress"
            // icon is tinted 235,90,90 as well.
            var keysDroidActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 90, 90),
                    LineColor = Color.FromArgb(235, 90, 9),
                    IconImage = Resources.Modern2KeyboardEmulation
                };

            // The browser Keys action below uses 220,115,145. The difference in accent is what
            // separates the device key action from the browser one on a diagram.
            KeysDroidActionSettings = keysDroidActionSettings;

            // Device swipe is filled red with 235,90,90 and the raster Modern2SwipePng. The HTML
            // element swipe below reuses that image with purple 140,120,230.
            var swipeActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 90, 90),
                    LineColor = Color.FromArgb(235, 90, 90),
                    IconImage = Resources.Modern2SwipePng
                };

            // The "action|DroidEmulation|Swipe" icon entry is tinted with the same 235,90,90, so
            // this action's block and its icon in the table match.
            SwipeActionSettings = swipeActionSettings;

            // Device touch follows the same pattern as device swipe: red 235,90,90 and the image
            // Modern2TouchPng, which is shared with the HTML element touch action.
            var touchActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 90, 90),
                    LineColor = Color.FromArgb(235, 90, 90),
                    IconImage = Resources.Modern2TouchPng
                };

            // Touch and Swipe here are told apart from the HTML element versions only by color.
            // Giving the device and element actions one accent would make the pairs look alike.
            TouchActionSettings = touchActionSettings;

            // This is filled green with 53,186,155, the device-group color, and the generic
            // Modern2Browser image. The same image appears in the Settings variant list.
            var utilsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(53, 186, 155),
                    LineColor = Color.FromArgb(53, 186, 155),
                    IconImage = Resources.Modern2Browser
                };

            // The matching icon entry "action|DroidUtils|None" uses Modern2BrowserSvg, so this
            // action shows the browser picture in both the block and the icon table.
            UtilsActionSettings = utilsActionSettings;

            // This is the same red 235,90,90 and the same image as the device Image Click. The two
            // properties are separate instances with equal values.
            var imageClickActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 90, 90),
                    LineColor = Color.FromArgb(235, 90, 90),
                    IconImage = Resources.Modern2ImageClick
                };

            // The image resource Modern2ImageClick is used for both Image Click actions. Replacing
            // it changes the look of both at once.
            ImageClickActionSettings = imageClickActionSettings;

            // This is filled red with 220,115,145, the tint of the "action|Emulation|KeyBoard"
            // icon. Mouse below shares this color.
            var keysActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(220, 115, 145),
                    LineColor = Color.FromArgb(220, 115, 145),
                    IconImage = Resources.Modern2KeyboardEmulation
                };

            // Keys and Mouse use the same red 220,115,145 and differ only by image. Pageview
            // Simulation is close, at 220,120,150, but is drawn with the outlined look.
            KeysActionSettings = keysActionSettings;

            // This is filled red with 220,115,145 and Modern2MouseEmulation. The icon
            // "action|Emulation|MouseClick" carries the same tint.
            var mouseActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(220, 115, 145),
                    LineColor = Color.FromArgb(220, 115, 145),
                    IconImage = Resources.Modern2MouseEmulation
                };

            // The property keeps its own instance, as every action in this constructor does.
            MouseActionSettings = mouseActionSettings;

            // This is outlined with 220,120,150, the same value as the
            // "action|Emulation|PageviewSimulation" icon. Its raster image is
            // Modern2MouseMoveEmulation, while the icon entry uses Modern2MouseMoveEmulationSvg.
            var pageviewSimulationActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(220, 120, 150),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(220, 120, 150),
                    IconImage = Resources.Modern2MouseMoveEmulation
                };

            // Pageview Simulation is the only outlined action in the emulation group. Keys and
            // Mouse next to it are filled.
            PageviewSimulationActionSettings = pageviewSimulationActionSettings;

            // This is filled orange with 225,180,50, which equals the tint of the
            // "action|FTPDirectory|Download" icon.
            var directoriesFtpActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(225, 180, 50),
                    LineColor = Color.FromArgb(225, 180, 50),
                    IconImage = Resources.Modern2DirectoryFtp
                };

            // The FTP pair differs from the local Files and Directories pair in both color group
            // and accent. FTP is orange and the local pair is green.
            DirectoriesFtpActionSettings = directoriesFtpActionSettings;

            // This is filled orange with 200,160,65, matching the "action|FTPFile|Download" icon
            // tint.
            var filesFtpActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(200, 160, 65),
                    LineColor = Color.FromArgb(200, 160, 65),
                    IconImage = Resources.Modern2FileFtp
                };

            // A new FTP-related action would need its accent chosen apart from 200,160,65 and
            // 225,180,50 to stay distinguishable from these two.
            FilesFtpActionSettings = filesFtpActionSettings;

            // The HTTP group starts here. GET is filled orange with 245,130,40, the
            // "action|HTTP|Get" icon tint, and POST follows with 228,145,50.
            var getActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(245, 130, 40),
                    LineColor = Color.FromArgb(245, 130, 40),
                    IconImage = Resources.Modern2Get
                };

            // GET and POST are the only HTTP methods with their own accents. PUT, DELETE, HEAD,
            // OPTIONS, PATCH and TRACE below all share 230,165,30.
            GetActionSettings = getActionSettings;

            // This is filled orange with 228,145,50, equal to the "action|HTTP|Post" icon tint.
            var postActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(228, 145, 50),
                    LineColor = Color.FromArgb(228, 145, 50),
                    IconImage = Resources.Modern2Post
                };

            // The icon table holds entries for the Get, Post and Put HTTP tags. The three use
            // Modern2GetSvg, Modern2PostSvg and Modern2HttpSvg.
            PostActionSettings = postActionSettings;

            // PUT uses 230,165,30, which is also the tint of the "action|HTTP|Put" icon. Because
            // the next five methods copy this value, changing it here alone would set PUT apart
            // from them.
            var putActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(230, 165, 30),
                    LineColor = Color.FromArgb(230, 165, 30),
                    IconImage = Resources.Modern2Put
                };

            // From here to TRACE, each block repeats the PUT settings with only IconImage changed,
            // so the methods are told apart by their image.
            PutActionSettings = putActionSettings;

            // This matches PUT except for the Modern2Delete image.
            var deleteActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(230, 165, 30),
                    LineColor = Color.FromArgb(230, 165, 30),
                    IconImage = Resources.Modern2Delete
                };

            // DELETE keeps its own instance even though its colors equal PUT's.
            DeleteActionSettings = deleteActionSettings;

            // This matches PUT except for the Modern2Head image.
            var headActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(230, 165, 30),
                    LineColor = Color.FromArgb(230, 165, 30),
                    IconImage = Resources.Modern2Head
                };

            // HEAD keeps its own instance even though its colors equal PUT's.
            HeadActionSettings = headActionSettings;

            // This matches PUT except for the Modern2Options image.
            var optionsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(230, 165, 30),
                    LineColor = Color.FromArgb(230, 165, 30),
                    IconImage = Resources.Modern2Options
                };

            // OPTIONS keeps its own instance even though its colors equal PUT's.
            OptionsActionSettings = optionsActionSettings;

            // This matches PUT except for the Modern2Patch image.
            var patchActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(230, 165, 30),
                    LineColor = Color.FromArgb(230, 165, 30),
                    IconImage = Resources.Modern2Patch
                };

            // PATCH keeps its own instance even though its colors equal PUT's.
            PatchActionSettings = patchActionSettings;

            // TRACE is the last of the six methods that share 230,165,30. A recolor of that set
            // touches all six blocks.
            var traceActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(230, 165, 30),
                    LineColor = Color.FromArgb(230, 165, 30),
                    IconImage = Resources.Modern2Trace
                };

            // This is the end of the HTTP group.
            TraceActionSettings = traceActionSettings;

            // This is the third look, a transparent icon background. IconBackgroundColor is not
            // set, and only LineColor, 60,140,230, carries the accent, matching the
            // "action|List|None" icon tint.
            var listOperationsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundIsTransparent = true,
                    LineColor = Color.FromArgb(60, 140, 230),
                    IconImage = Resources.Modern2ListOperation
                };

            // With a transparent background, the icon image itself must supply the visual
            // contrast, since no fill sits behind it. Table and Spreadsheet below use the same
            // look.
            ListOperationsActionSettings = listOperationsActionSettings;

            // Like Settings, the outer object sets only the nested list of variants. Here the list
            // holds three outlined red entries, whose images are Modern2AlertError,
            // Modern2AlertInfo and Modern2AlertWarning.
            var alertActionSettings =
                new ActionSettings
                {
                    AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                        {
                            new ActionSettings
                            {
                                // The 60,60,70 written here in decimal is the same color as the
                                // 0x3C,0x3C,0x46 background of the other outlined entries. All
                                // three variants share it and differ in border and line accent:
                                // 215,105,130, then 240,120,115, then 240,110,130.
                                ActionBackgroundColorType = ColorType.Red,
                                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                                ShowIconBorder = true,
                                IconBorderColor = Color.FromArgb(215, 105, 130),
                                IconBorderWidth = 2,
                                LineColor = Color.FromArgb(215, 105, 130),
                                IconImage = Resources.Modern2AlertError
                            },
                            new ActionSettings
                            {
                                ActionBackgroundColorType = ColorType.Red,
                                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                                ShowIconBorder = true,
                                IconBorderColor = Color.FromArgb(240, 120, 115),
                                IconBorderWidth = 2,
                                LineColor = Color.FromArgb(240, 120, 115),
                                IconImage = Resources.Modern2AlertInfo
                            },
                            new ActionSettings
                            {
                                ActionBackgroundColorType = ColorType.Red,
                                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                                ShowIconBorder = true,
                                IconBorderColor = Color.FromArgb(240, 110, 130),
                                IconBorderWidth = 2,
                                LineColor = Color.FromArgb(240, 110, 130),
                                IconImage = Resources.Modern2AlertWarning
                            }
                        })
                };

            // The info variant's 240,120,115 equals the tint of the "action|Logic|Alert" icon, so
            // that icon matches the info look rather than the error or warning look.
            AlertActionSettings = alertActionSettings;

            // This is filled red with 245,105,145, the same as the "action|Logic|If" icon tint.
            var ifActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(245, 105, 145),
                    LineColor = Color.FromArgb(245, 105, 145),
                    IconImage = Resources.Modern2If
                };

            // If and Switch, both branching actions, are in the red group but use different
            // accents: 245,105,145 here and 235,90,90 for Switch.
            IfActionSettings = ifActionSettings;

            // This is outlined with 240,105,70, matching the "action|Logic|Pause" icon. It is the
            // only outlined action among the Logic entries apart from the Alert variants.
            var pauseActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(240, 105, 70),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(240, 105, 70),
                    IconImage = Resources.Modern2Pause
                };

            // Pause follows the four-setting outlined pattern. Omitting ShowIconBorder while
            // keeping the border color would draw no border under the default settings.
            PauseActionSettings = pauseActionSettings;

            // This is filled red with 245,95,135, equal to the tint of
            // "action|WebBrowser|CMD_WAITFORUSERACTION". That icon tag places this action under
            // the browser group even though its color is in the red logic range.
            var waitForUserActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(245, 95, 135),
                    LineColor = Color.FromArgb(245, 95, 135),
                    IconImage = Resources.Modern1UserActions
                };

            // The image used here is the Modern1UserActions resource, and the icon table uses
            // Modern2UserActionsSvg for the same action.
            WaitForUserActionSettings = waitForUserActionSettings;

            // This is filled red with 235,90,90. The "action|Logic|Switch" icon and the
            // "block|BadEnd" icon are both tinted 230,80,80, so this block and its icon are close
            // in color but not equal.
            var switchActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 90, 90),
                    LineColor = Color.FromArgb(235, 90, 90),
                    IconImage = Resources.Modern2Switch
                };

            // Switch shares 235,90,90 with the device emulation actions and the Bad End block. A
            // change here affects only this property.
            SwitchActionSettings = switchActionSettings;

            // Mail receive and send are filled orange with 245,170,30, the tint given to both
            // "action|Mail|..." icons. The two differ only by image.
            var receiveActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(245, 170, 30),
                    LineColor = Color.FromArgb(245, 170, 30),
                    IconImage = Resources.Modern2MailProcessing
                };

            // Receive and Send are kept as separate instances, so a later change to one does not
            // carry over to the other.
            ReceiveActionSettings = receiveActionSettings;

            // This matches Receive except for the Modern2MailSendProcessing image.
            var sendActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(245, 170, 30),
                    LineColor = Color.FromArgb(245, 170, 30),
                    IconImage = Resources.Modern2MailSendProcessing
                };

            // This completes the mail pair. No other action in the file uses 245,170,30.
            SendActionSettings = sendActionSettings;

            // This is filled red with 235,85,85, the same value given to the
            // "action|OwnCode|CSharp" and "action|OwnCode|VisualStudioProject" icons.
            var cSharpActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 85, 85),
                    LineColor = Color.FromArgb(235, 85, 85),
                    IconImage = Resources.Modern2CSharp
                };

            // C# and Visual Studio Project share every setting except the image, so they stay
            // visually paired.
            CSharpActionSettings = cSharpActionSettings;

            // This matches C# except for the Modern2VisualStudioProject image.
            var visualStudioProjectActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 85, 85),
                    LineColor = Color.FromArgb(235, 85, 85),
                    IconImage = Resources.Modern2VisualStudioProject
                };

            // The pair can be recolored together only by editing both blocks and both OwnCode icon
            // entries.
            VisualStudioProjectActionSettings = visualStudioProjectActionSettings;

            // The JavaScript icon background is 225,110,110, which is also the tint of the
            // "action|OwnCode|JavaScript" icon, and PHP below uses the same background value.
            var javaScriptActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(225, 110, 110),
                    LineColor = Color.FromArgb(225, 110, 11),
                    IconImage = Resources.Modern2JavaScript
                };

            // JavaScript is in the red own-code group with C#, Visual Studio Project, PHP and
            // Process Start.
            JavaScriptActionSettings = javaScriptActionSettings;

            // This is filled red with 225,110,110 and the Modern2PHP image. Its icon background
            // matches JavaScript's.
            var phpActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(225, 110, 110),
                    LineColor = Color.FromArgb(225, 110, 110),
                    IconImage = Resources.Modern2PHP
                };

            // PHP has its own instance, like every other action here.
            PHPActionSettings = phpActionSettings;

            // This is filled red with 235,110,90, equal to the "action|OwnCode|LaunchProgram" icon
            // tint. The property name says "ProcessStart" and the tag says "LaunchProgram".
            var processStartActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,
                    IconBackgroundColor = Color.FromArgb(235, 110, 90),
                    LineColor = Color.FromArgb(235, 110, 90),
                    IconImage = Resources.Modern2ProcessStart
                };

            // Process Start is the last own-code action and is set apart from C# by its slightly
            // different red.
            ProcessStartActionSettings = processStartActionSettings;

            // This is outlined green with 30,185,140. Plugin uses the same dark 60,60,70
            // background and two-pixel border as the other outlined entries.
            var pluginActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(0x3C, 0x3C, 0x46),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(30, 185, 140),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(30, 185, 140),
                    IconImage = Resources.Modern2Plugin
                };

            // Plugin is the last outlined action in the file. Every outlined action uses
            // IconBorderWidth 2.
            PluginActionSettings = pluginActionSettings;

            // This is filled green with 130,180,145 and Modern2ProjectInProject. The
            // "action|Project|ProjectInProject" icon is tinted separately with 130,185,145.
            var projectInProjectActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundColor = Color.FromArgb(130, 180, 145),
                    LineColor = Color.FromArgb(130, 180, 145),
                    IconImage = Resources.Modern2ProjectInProject
                };

            // Project In Project is part of the green group, together with Plugin just above.
            ProjectInProjectActionSettings = projectInProjectActionSettings;

            // This is filled orange with 240,130,30. The "action|ProxyChecker|GetProxy" icon is
            // tinted separately with 200,140,100, so the two colors are independent.
            var getProxyActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Orange,
                    IconBackgroundColor = Color.FromArgb(240, 130, 30),
                    LineColor = Color.FromArgb(240, 130, 30),
                    IconImage = Resources.Modern2GetProxy
                };

            // Get Proxy is the last orange action before the blue browser group that follows.
            GetProxyActionSettings = getProxyActionSettings;

            // Async and plain Captcha below share blue 95,145,195, also the tint of the
            // "action|HTMLElement|Recognize" icon. They differ by image, with
            // Modern2AsyncCaptchaRecognition here.
            var asyncCaptchaActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(95, 145, 195),
                    LineColor = Color.FromArgb(95, 145, 195),
                    IconImage = Resources.Modern2AsyncCaptchaRecognition
                };

            // Each captcha variant keeps its own instance. The device captcha action earlier uses
            // 74,136,218 to stay distinct from both.
            AsyncCaptchaActionSettings = asyncCaptchaActionSettings;

            // This is the same as Async Captcha except that the image is
            // Modern2CaptchaRecognition, which the device captcha action also uses.
            var captchaActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(95, 145, 195),
                    LineColor = Color.FromArgb(95, 145, 195),
                    IconImage = Resources.Modern2CaptchaRecognition
                };

            // The two captcha actions are told apart only by their images, since their colors are
            // equal.
            CaptchaActionSettings = captchaActionSettings;

            // This is filled blue with 50,135,235 and Modern2DOM. The
            // "action|WebBrowser|CMD_DOM_HTML" icon uses the same tint, and Check Text below
            // shares it as well.
            var dataActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(50, 135, 235),
                    LineColor = Color.FromArgb(50, 135, 235),
                    IconImage = Resources.Modern2DOM
                };

            // Data and Check Text are the only actions with 50,135,235, so recoloring one without
            // the other breaks that pairing.
            DataActionSettings = dataActionSettings;

            // This is filled blue with 110,140,220, matching the "action|HTMLElement|GetAttribute"
            // icon tint.
            var getValueActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(110, 140, 220),
                    LineColor = Color.FromArgb(110, 140, 220),
                    IconImage = Resources.Modern2GetValue
                };

            // This is the browser counterpart of device Get Value. The two share an image and
            // differ in color.
            GetValueActionSettings = getValueActionSettings;

            // This is filled blue with 30,175,245, the same as the
            // "action|WebBrowser|CMD_NAVIGATE" icon tint.
            var navigateActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(30, 175, 245),
                    LineColor = Color.FromArgb(30, 175, 245),
                    IconImage = Resources.Modern2Navigate
                };

            // Navigate keeps its own instance and has no border, so the defaults apply to the
            // border settings.
            NavigateActionSettings = navigateActionSettings;

            // This is filled blue with 70,185,230, matching the "action|HTMLElement|ParsePage"
            // icon.
            var parsePageActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(70, 185, 230),
                    LineColor = Color.FromArgb(70, 185, 230),
                    IconImage = Resources.Modern2ParsePage
                };

            // Parse Page completes the browser page actions before the element event actions.
            ParsePageActionSettings = parsePageActionSettings;

            // This is purple with 140,120,230, the tint of the "action|HTMLElement|RiseEvent",
            // "TouchEvent" and "SwipeEvent" icons. The two HTML element actions further down share
            // this color.
            var riseEventActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Purple,
                    IconBackgroundColor = Color.FromArgb(140, 120, 230),
                    LineColor = Color.FromArgb(140, 120, 230),
                    IconImage = Resources.Modern2RiseEvent
                };

            // Rise Event, HTML Touch and HTML Swipe make up the browser purple group. The device
            // Rise Event uses 185,110,216 instead.
            RiseEventActionSettings = riseEventActionSettings;

            // This is filled blue with 85,135,225, equal to the "action|HTMLElement|SetAttribute"
            // icon tint, with the Modern2SetValue image that device Set Value also uses.
            var setValueActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(85, 135, 225),
                    LineColor = Color.FromArgb(85, 135, 225),
                    IconImage = Resources.Modern2SetValue
                };

            // The browser and device Set Value actions are distinguished by color only.
            SetValueActionSettings = setValueActionSettings;

            // This is filled blue with 110,140,250, matching the
            // "action|HTMLElement|SolveReCaptcha2" icon tint.
            var solveReCaptcha2ActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(110, 140, 250),
                    LineColor = Color.FromArgb(110, 140, 250),
                    IconImage = Resources.Modern2SolveRecaptcha2
                };

            // The next block, Solve HCaptcha, uses a different blue, 55,180,215, so the two solve
            // actions stay distinct.
            SolveReCaptcha2ActionSettings = solveReCaptcha2ActionSettings;

            // This is filled blue with 55,180,215, which is the "action|HTMLElement|SolveHCaptcha"
            // icon tint.
            var solveHCaptchaActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(55, 180, 215),
                    LineColor = Color.FromArgb(55, 180, 215),
                    IconImage = Resources.Modern2SolveHCaptcha
                };

            // This ends the captcha-related browser actions.
            SolveHCaptchaActionSettings = solveHCaptchaActionSettings;

            // This is filled blue with 65,160,250, the same accent as Tab Manage's border. The
            // icon table ties this color to the "action|WebBrowser|CMD_NAVIGATIONTIMEOUT" tag with
            // Modern2TabSettingsSvg.
            var tabSettingsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(65, 160, 250),
                    LineColor = Color.FromArgb(65, 160, 250),
                    IconImage = Resources.Modern2TabSettings
                };

            // Tab Settings is filled while Tab Manage is outlined with the same accent, so the two
            // tab actions differ by look and image.
            TabSettingsActionSettings = tabSettingsActionSettings;

            // This is purple with 140,120,230 and Modern2TouchPng, the same image as device Touch,
            // which is red.
            var htmlElementTouchActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Purple,
                    IconBackgroundColor = Color.FromArgb(140, 120, 230),
                    LineColor = Color.FromArgb(140, 120, 230),
                    IconImage = Resources.Modern2TouchPng
                };

            // Only the background type and color separate this from device Touch.
            HtmlElementTouchActionSettings = htmlElementTouchActionSettings;

            // This is purple with 140,120,230 and Modern2SwipePng, the same image as device Swipe,
            // which is red.
            var htmlElementSwipeActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Purple,
                    IconBackgroundColor = Color.FromArgb(140, 120, 230),
                    LineColor = Color.FromArgb(140, 120, 230),
                    IconImage = Resources.Modern2SwipePng
                };

            // Only the background type and color separate this from device Swipe.
            HtmlElementSwipeActionSettings = htmlElementSwipeActionSettings;

            // This is filled blue with 50,135,235, equal to Data's accent and to the tint of both
            // "action|HTMLElement|CheckText" and "action|CalabashManipulation|CheckText" icons.
            // Its image is the raster Modern2CheckTextPng.
            var checkTextActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Blue,
                    IconBackgroundColor = Color.FromArgb(50, 135, 235),
                    LineColor = Color.FromArgb(50, 135, 235),
                    IconImage = Resources.Modern2CheckTextPng
                };

            // Because both CheckText icon tags share 50,135,235, this one color covers the browser
            // and device versions in the icon table.
            CheckTextActionSettings = checkTextActionSettings;

            var tableOperationsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundIsTransparent = true,
                    LineColor = Color.FromArgb(40, 170, 140),
                    IconImage = Resources.Modern2TableOperation
                };

            // The static "block|Table" icon has UseColorForSvg false and no IconColor, so it keeps
            // its own colors no matter what accent is chosen here.
            TableOperationsActionSettings = tableOperationsActionSettings;

            // This is the same transparent look and 40,170,140 line as Table Operations, with the
            // Modern2GoogleSpreadsheetOperation image.
            var googleSpreadsheetOperationsActionSettings =
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Green,
                    IconBackgroundIsTransparent = true,
                    LineColor = Color.FromArgb(40, 170, 140),
                    IconImage = Resources.Modern2GoogleSpreadsheetOperation
                };

            // Table and Spreadsheet share a line color, so on a diagram they are told apart only
            // by their images.
            GoogleSpreadsheetOperationsActionSettings = googleSpreadsheetOperationsActionSettings;

            // The start block uses a different settings type, StartActionSettings, with
            // background, border, font and line colors. The border 0x79,0xAB,0xDD is 121,171,221,
            // and the line reuses the 209,229,245 fill.
            var startColor =
                new StartActionSettings
                {
                    BackgroundColor = Color.FromArgb(209, 229, 245),
                    BorderColor = Color.FromArgb(0x79, 0xAB, 0xDD),
                    FontColor = System.Drawing.Color.Black,
                    LineColor = Color.FromArgb(209, 229, 245),
                };

            // Start is the only one of the three blocks with a black font. Its fill is light,
            // while Good End and Bad End have white text on saturated fills.
            StartColor = startColor;

            // Every color here is 50,180,140, so the border and line cannot be told apart from the
            // fill. The "block|GoodEnd" icon is tinted separately with 30,170,140.
            var goodEndColor =
                new StartActionSettings
                {
                    BackgroundColor = Color.FromArgb(50, 180, 140),
                    BorderColor = Color.FromArgb(50, 180, 140),
                    FontColor = System.Drawing.Color.White,
                    LineColor = Color.FromArgb(50, 180, 140)
                };

            // Good End keeps its own instance, separate from Start and Bad End.
            GoodEndColor = goodEndColor;

            // This uses 235,90,90 for fill, border and line, the same red as Switch and the device
            // emulation actions. The "block|BadEnd" icon is tinted 230,80,80.
            var badEndColor =
                new StartActionSettings
                {
                    BackgroundColor = Color.FromArgb(235, 90, 90),
                    BorderColor = Color.FromArgb(235, 90, 90),
                    FontColor = System.Drawing.Color.White,
                    LineColor = Color.FromArgb(235, 90, 90)
                };

            // This is the last assignment. When it runs, every overriding property of the theme
            // holds a value built in this constructor.
            BadEndColor = badEndColor;
        }
    }
}
