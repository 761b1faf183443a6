#region Directives

using System.Collections.ObjectModel;
using System.Drawing;

#endregion

namespace ThemeManager.DiagramThemes
{
    /// <summary>
    /// Dark letter theme for the action editor diagram. The constructor fills every colour setting
    /// once, and nothing here changes them afterwards. Each action gets a short text icon over
    /// either a solid accent background or a dark outlined tile.
    /// </summary>
    internal class EATLetterDarkTheme : AEachActionsDarkTheme
    {
        #region Properties

        /// <summary>
        /// Lookup table of diagram icons, matched by their TagForSearch string. It is assigned only
        /// in the constructor and exposed as a read-only wrapper, so callers cannot add or remove
        /// entries.
        /// </summary>
        public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }

        #endregion

        #region Properties

        /// <summary>
        /// Each property below is get-only and assigned exactly once in the constructor. The
        /// theme's appearance is therefore fixed for the life of the instance.
        /// </summary>
        public override ActionSettings SettingsActionSettings { get; }
        /// <summary>
        /// Tab management uses the outlined style: a dark tile with a 2 px accent border and
        /// accent-coloured letter.
        /// </summary>
        public override ActionSettings TabManageActionSettings { get; }
        /// <summary>
        /// The Cookies action uses the filled style: an orange tile with a white letter.
        /// </summary>
        public override ActionSettings CookiesActionSettings { get; }
        public override ActionSettings ExtensionsActionSettings { get; }
        public override ActionSettings ZbIntegrationActionSettings { get; }
        public override ActionSettings ArticleExtractionActionSettings { get; }
        public override ActionSettings ContextRecognitionActionSettings { get; }
        public override ActionSettings DbActionSettings { get; }
        public override ActionSettings DirectoriesActionSettings { get; }
        public override ActionSettings FilesActionSettings { get; }
        public override ActionSettings ImageProcessingActionSettings { get; }
        public override ActionSettings JsonXmlActionSettings { get; }
        public override ActionSettings ProfileActionSettings { get; }
        public override ActionSettings RandomGenerateActionSettings { get; }
        public override ActionSettings SmsActionSettings { get; }
        public override ActionSettings TextProcessingActionSettings { get; }
        public override ActionSettings VariableProcessingActionSettings { get; }
        public override ActionSettings WordAiSpintaxActionSettings { get; }
        /// <summary>
        /// The Android groups from here through UtilsActionSettings set no LineColor. Their
        /// connector colour is whatever ActionSettings holds when the property is not assigned.
        /// </summary>
        public override ActionSettings AvdOperationsActionSettings { get; }
        public override ActionSettings CaptchaDroidActionSettings { get; }
        public override ActionSettings GetValueDroidActionSettings { get; }
        public override ActionSettings RiseEventDroidActionSettings { get; }
        public override ActionSettings SetValueDroidActionSettings { get; }
        public override ActionSettings ImageClickDroidActionSettings { get; }
        public override ActionSettings KeysDroidActionSettings { get; }
        public override ActionSettings SwipeActionSettings { get; }
        public override ActionSettings TouchActionSettings { get; }
        public override ActionSettings UtilsActionSettings { get; }
        public override ActionSettings ImageClickActionSettings { get; }
        public override ActionSettings KeysActionSettings { get; }
        public override ActionSettings MouseActionSettings { get; }
        public override ActionSettings PageviewSimulationActionSettings { get; }
        public override ActionSettings DirectoriesFtpActionSettings { get; }
        public override ActionSettings FilesFtpActionSettings { get; }
        public override ActionSettings GetActionSettings { get; }
        public override ActionSettings PostActionSettings { get; }
        public override ActionSettings PutActionSettings { get; }
        public override ActionSettings DeleteActionSettings { get; }
        public override ActionSettings HeadActionSettings { get; }
        public override ActionSettings OptionsActionSettings { get; }
        public override ActionSettings PatchActionSettings { get; }
        public override ActionSettings TraceActionSettings { get; }
        public override ActionSettings ListOperationsActionSettings { get; }
        public override ActionSettings AlertActionSettings { get; }
        public override ActionSettings IfActionSettings { get; }
        public override ActionSettings PauseActionSettings { get; }
        public override ActionSettings WaitForUserActionSettings { get; }
        public override ActionSettings SwitchActionSettings { get; }
        public override ActionSettings ReceiveActionSettings { get; }
        public override ActionSettings SendActionSettings { get; }
        public override ActionSettings CSharpActionSettings { get; }
        public override ActionSettings VisualStudioProjectActionSettings { get; }
        public override ActionSettings JavaScriptActionSettings { get; }
        public override ActionSettings PHPActionSettings { get; }
        public override ActionSettings ProcessStartActionSettings { get; }
        public override ActionSettings PluginActionSettings { get; }
        public override ActionSettings ProjectInProjectActionSettings { get; }
        public override ActionSettings GetProxyActionSettings { get; }
        public override ActionSettings AsyncCaptchaActionSettings { get; }
        public override ActionSettings CaptchaActionSettings { get; }
        public override ActionSettings DataActionSettings { get; }
        public override ActionSettings GetValueActionSettings { get; }
        public override ActionSettings NavigateActionSettings { get; }
        public override ActionSettings ParsePageActionSettings { get; }
        public override ActionSettings RiseEventActionSettings { get; }
        public override ActionSettings SetValueActionSettings { get; }
        public override ActionSettings SolveReCaptcha2ActionSettings { get; }
        public override ActionSettings SolveHCaptchaActionSettings { get; }
        public override ActionSettings TabSettingsActionSettings { get; }
        public override ActionSettings HtmlElementTouchActionSettings { get; }
        public override ActionSettings HtmlElementSwipeActionSettings { get; }
        public override ActionSettings CheckTextActionSettings { get; }
        public override ActionSettings TableOperationsActionSettings { get; }
        public override ActionSettings GoogleSpreadsheetOperationsActionSettings { get; }

        #endregion

        #region Construct and destructors

        /// <summary>
        /// Конструктор класса-темы
        /// </summary>
        public EATLetterDarkTheme()
        {
            // Tags follow "kind|group|sub". Actions use three segments, such as "action|HTTP|Get".
            // Blocks use two or three, such as "block|List" or "block|BotUI|None". A sub segment
            // of "None" stands for the whole group rather than one command. A lookup has to use
            // the exact same string, so renaming a segment here breaks the match for that icon.
            var iconSettings = new[]
            {
                // Profile
                new SvgIconSettings
                {
                    // The entries here and in the ActionSettings below are set separately.
                    // Changing a group's colour in one place does not update the other. For
                    // example, Profile uses (115, 170, 150) here and (117, 170, 150) in
                    // ProfileActionSettings.
                    TagForSearch = "action|Profile|Load",
                    TextIcon = "P",
                    IconColor = Color.FromArgb(115, 170, 150)
                },
                // File
                new SvgIconSettings
                {
                    TagForSearch = "action|File|None",
                    TextIcon = "F",
                    IconColor = Color.FromArgb(60, 190, 120)
                },
                // Sms
                new SvgIconSettings
                {
                    TagForSearch = "action|Sms|None",
                    TextIcon = "S",
                    IconColor = Color.FromArgb(120, 200, 80)
                },
                // DIRECTORY
                new SvgIconSettings
                {
                    TagForSearch = "action|Directory|None",
                    TextIcon = "F",
                    IconColor = Color.FromArgb(160, 190, 90)
                },
                // DataBase
                new SvgIconSettings
                {
                    TagForSearch = "action|Db|Query",
                    TextIcon = "D",
                    IconColor = Color.FromArgb(130, 170, 120)
                },
                // Random
                new SvgIconSettings
                {
                    TagForSearch = "action|Random|None",
                    TextIcon = "R",
                    IconColor = Color.FromArgb(60, 180, 190)
                },
                // TextProcessing
                new SvgIconSettings
                {
                    TagForSearch = "action|TextProcessing|None",
                    TextIcon = "T",
                    IconColor = Color.FromArgb(60, 170, 140)
                },
                // JSON-XML
                new SvgIconSettings
                {
                    TagForSearch = "action|JsonXml|None",
                    TextIcon = "J",
                    IconColor = Color.FromArgb(80, 200, 110)
                },
                // ImageProcessing
                new SvgIconSettings
                {
                    TagForSearch = "action|ImageProcessing|None",
                    TextIcon = "E",
                    IconColor = Color.FromArgb(20, 190, 160)
                },
                // VariableOperations
                new SvgIconSettings
                {
                    TagForSearch = "action|VariableOperations|None",
                    TextIcon = "V",
                    IconColor = Color.FromArgb(100, 200, 60)
                },
                // WordAi
                new SvgIconSettings
                {
                    TagForSearch = "action|Spintax|WordAi",
                    TextIcon = "Ai",
                    IconColor = Color.FromArgb(160, 180, 100)
                },
                // Article Extraction
                new SvgIconSettings
                {
                    TagForSearch = "action|ContentAnalysis|ArticleExtraction",
                    TextIcon = "A",
                    IconColor = Color.FromArgb(90, 170, 160)
                },
                // Context Recognition
                new SvgIconSettings
                {
                    TagForSearch = "action|ContentAnalysis|ContextRecognition",
                    TextIcon = "C",
                    IconColor = Color.FromArgb(90, 170, 160)
                },
                // LIST
                new SvgIconSettings
                {
                    TagForSearch = "action|List|None",
                    TextIcon = "L",
                    IconColor = Color.FromArgb(60, 140, 230)
                },
                // BlockList
                new SvgIconSettings
                {
                    TagForSearch = "block|List",
                    SvgIcon = Properties.Resources.DefaultStaticBlockList,
                    UseColorForSvg = false
                },
                // Table
                new SvgIconSettings
                {
                    TagForSearch = "action|Table|GetSell",
                    TextIcon = "T",
                    IconColor = Color.FromArgb(40, 170, 140)
                },
                // BlockTable
                new SvgIconSettings
                {
                    TagForSearch = "block|Table",
                    SvgIcon = Properties.Resources.DefaultStaticBlockTable,
                    UseColorForSvg = false
                },
                // BlockGoogleSpreadsheet
                new SvgIconSettings
                {
                    TagForSearch = "block|GoogleSpreadsheet",
                    SvgIcon = Properties.Resources.DefaultStaticBlockGoogleSpreadsheet,
                    UseColorForSvg = false
                },
                // WEBBROWSER
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE",
                    TextIcon = "B",
                    IconColor = Color.FromArgb(130, 140, 160)
                },
                // TABMANAGE
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_TAB_NONE",
                    TextIcon = "T",
                    IconColor = Color.FromArgb(65, 160, 250)
                },
                // COOKIES
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_COOKIES_NONE",
                    TextIcon = "C",
                    IconColor = Color.FromArgb(230, 150, 50)
                },
                // EXTENSIONS
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE",
                    TextIcon = "E",
                    IconColor = Color.FromArgb(230, 150, 50)
                },
                // ZbIntegration
                new SvgIconSettings
                {
                    TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE",
                    TextIcon = "Z",
                    IconColor = Color.FromArgb(0, 160, 255)
                },
                // WEBBRWOSER NAVIGATE
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATE",
                    TextIcon = "N",
                    IconColor = Color.FromArgb(30, 175, 245)
                },
                // WEBBRWOSER DOCUMENT
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_DOM_HTML",
                    TextIcon = "H",
                    IconColor = Color.FromArgb(50, 135, 235)
                },
                // SET VALUE
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SetAttribute",
                    TextIcon = "S",
                    IconColor = Color.FromArgb(85, 135, 225)
                },
                // GET VALUE
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|GetAttribute",
                    TextIcon = "G",
                    IconColor = Color.FromArgb(110, 140, 220)
                },
                // RISE EVENT
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|RiseEvent",
                    TextIcon = "E",
                    IconColor = Color.FromArgb(140, 120, 230)
                },
                // GET TEXT
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|Recognize",
                    TextIcon = "C",
                    IconColor = Color.FromArgb(95, 145, 195)
                },
                // SOLVE RECAPTCHA2
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SolveReCaptcha2",
                    TextIcon = "Re",
                    IconColor = Color.FromArgb(110, 140, 250)
                },
                // SOLVE HCAPTCHA
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SolveHCaptcha",
                    TextIcon = "h",
                    IconColor = Color.FromArgb(55, 180, 215)
                },
                // TIMEOUT NAVIGTE
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT",
                    TextIcon = "T",
                    IconColor = Color.FromArgb(65, 160, 250)
                },
                // HTML ELEMENT MANAGE PAGE
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|ParsePage",
                    TextIcon = "P",
                    IconColor = Color.FromArgb(70, 185, 230)
                },
                // HTML ELEMENT GENERATE TOUCH
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|TouchEvent",
                    TextIcon = "To",
                    IconColor = Color.FromArgb(140, 120, 230)
                },
                // HTML ELEMENT GENERATE SWIPE
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SwipeEvent",
                    TextIcon = "S",
                    IconColor = Color.FromArgb(140, 120, 230)
                },
                // HTML ELEMENT CHECK TEXT
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|CheckText",
                    TextIcon = "Ch",
                    IconColor = Color.FromArgb(50, 135, 235)
                },
                // If
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|If",
                    TextIcon = "Is",
                    IconColor = Color.FromArgb(245, 105, 145)
                },
                // Switch
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Switch",
                    TextIcon = "Sc",
                    IconColor = Color.FromArgb(230, 80, 80)
                },
                // Alert
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Alert",
                    TextIcon = "I",
                    IconColor = Color.FromArgb(240, 120, 115)
                },
                // Pause
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Pause",
                    TextIcon = "P",
                    IconColor = Color.FromArgb(240, 105, 70)
                },
                // WaitForUserAction
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION",
                    SvgIcon = Properties.Resources.Modern2UserActionsSvg,
                    IconColor = Color.FromArgb(245, 95, 135)
                },
                // BadEnd
                new SvgIconSettings
                {
                    TagForSearch = "block|BadEnd",
                    TextIcon = "Be",
                    IconColor = Color.FromArgb(230, 80, 80)
                },
                // GoodEnd
                new SvgIconSettings
                {
                    TagForSearch = "block|GoodEnd",
                    TextIcon = "Ge",
                    IconColor = Color.FromArgb(30, 170, 140)
                },
                // Receive
                new SvgIconSettings
                {
                    TagForSearch = "action|Mail|Receive",
                    TextIcon = "@",
                    IconColor = Color.FromArgb(245, 170, 30)
                },
                // Send
                new SvgIconSettings
                {
                    TagForSearch = "action|Mail|Send",
                    TextIcon = "@",
                    IconColor = Color.FromArgb(245, 170, 30)
                },
                // MouseEmulation
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|MouseClick",
                    TextIcon = "M",
                    IconColor = Color.FromArgb(220, 115, 145)
                },
                // KeyBoardEmulation
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|KeyBoard",
                    TextIcon = "K",
                    IconColor = Color.FromArgb(220, 115, 145)
                },
                // PageviewSimulation
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|PageviewSimulation",
                    TextIcon = "PS",
                    IconColor = Color.FromArgb(220, 115, 145)
                },
                // ProxyGetProxy
                new SvgIconSettings
                {
                    TagForSearch = "action|ProxyChecker|GetProxy",
                    TextIcon = "P",
                    IconColor = Color.FromArgb(200, 140, 100)
                },
                // HTTP Get
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Get",
                    TextIcon = "G",
                    IconColor = Color.FromArgb(245, 130, 40)
                },
                // HTTP Post
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Post",
                    TextIcon = "P",
                    IconColor = Color.FromArgb(228, 145, 50)
                },
                // HTTP Put
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Put",
                    TextIcon = "P",
                    IconColor = Color.FromArgb(230, 165, 30)
                },
                // DownloadFileViaFtp
                new SvgIconSettings
                {
                    TagForSearch = "action|FTPFile|Download",
                    TextIcon = "Ftp",
                    IconColor = Color.FromArgb(200, 160, 65)
                },
                // DownloadDirectoryViaFTP
                new SvgIconSettings
                {
                    TagForSearch = "action|FTPDirectory|Download",
                    TextIcon = "Ftp",
                    IconColor = Color.FromArgb(225, 180, 50)
                },
                // FtpConnectionBlock
                new SvgIconSettings
                {
                    TagForSearch = "block|FtpConnection",
                    SvgIcon = Properties.Resources.DefaultStaticBlockFtpConnection,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                // ProjectInProjectAction
                new SvgIconSettings
                {
                    TagForSearch = "action|Project|ProjectInProject",
                    TextIcon = "Pp",
                    IconColor = Color.FromArgb(130, 185, 145)
                },
                // BlockStickyNote
                new SvgIconSettings
                {
                    TagForSearch = "block|StickyNote",
                    SvgIcon = Properties.Resources.Modern2NoteSvg,
                    IconColor = Color.FromArgb(240, 110, 20)
                },
                // BlockBotUI
                new SvgIconSettings
                {
                    TagForSearch = "block|BotUI|None",
                    SvgIcon = Properties.Resources.DefaultStaticBlockBotUI,
                    UseColorForSvg = false
                },
                // Protection
                new SvgIconSettings
                {
                    TagForSearch = "block|Protection",
                    SvgIcon = Properties.Resources.DefaultStaticBlockProtection,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                // InputSettints
                new SvgIconSettings
                {
                    TagForSearch = "block|InputSettings|None",
                    SvgIcon = Properties.Resources.DefaultStaticBlockInputSettings,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                // JAVA SCRIPT
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|JavaScript",
                    TextIcon = "Js",
                    IconColor = Color.FromArgb(225, 110, 110)
                },
                // LAUNCH PROGRAM
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|LaunchProgram",
                    TextIcon = "P",
                    IconColor = Color.FromArgb(235, 110, 90)
                },
                // C SHARP
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|CSharp",
                    TextIcon = "C#",
                    IconColor = Color.FromArgb(235, 85, 85)
                },
                // VISUAL STUDIO PROJECT
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|VisualStudioProject",
                    TextIcon = "VS",
                    IconColor = Color.FromArgb(235, 85, 85)
                },
                // BlockGACReferences
                new SvgIconSettings
                {
                    TagForSearch = "block|GACReferences|None",
                    SvgIcon = Properties.Resources.DefaultStaticBlockGACReferences,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                // BlockOwnCodeUsings
                new SvgIconSettings
                {
                    TagForSearch = "block|OwnCodeUsings|None",
                    SvgIcon = Properties.Resources.DefaultStaticBlockOwnCodeUsing,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                // AvdManager
                new SvgIconSettings
                {
                    TagForSearch = "action|AvdManager|None",
                    TextIcon = "A",
                    IconColor = Color.FromArgb(53, 186, 155)
                },
                // AvdManagerSettingsSubGroup
                new SvgIconSettings
                {
                    TagForSearch = "action|AvdManager|SettingsSubGroup",
                    TextIcon = "S",
                    IconColor = Color.FromArgb(53, 186, 155)
                },
                // DroidUtils
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidUtils|None",
                    TextIcon = "U",
                    IconColor = Color.FromArgb(53, 186, 155)
                },
                // DroidUtilsAppsGroup
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidUtils|AppsSubGroup",
                    TextIcon = "A",
                    IconColor = Color.FromArgb(53, 186, 155)
                },
                // EatCalabash CalabashManipulation GetAttribute
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|GetAttribute",
                    TextIcon = "G",
                    IconColor = Color.FromArgb(74, 136, 218)
                },
                // EatCalabash CalabashManipulation CheckText
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|CheckText",
                    TextIcon = "Ch",
                    IconColor = Color.FromArgb(50, 135, 235)
                },
                // EatCalabash CalabashManipulation SetValue
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|SetValue",
                    TextIcon = "S",
                    IconColor = Color.FromArgb(74, 136, 218)
                },
                // EatCalabash CalabashManipulation RiseEvent
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|RiseEvent",
                    TextIcon = "E",
                    IconColor = Color.FromArgb(185, 110, 216)
                },
                // EatCalabash Droid Touch
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|Touch",
                    TextIcon = "T",
                    IconColor = Color.FromArgb(235, 90, 90)
                },
                // EatCalabash Droid Swipe
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|Swipe",
                    TextIcon = "S",
                    IconColor = Color.FromArgb(235, 90, 90)
                },
                // EatCalabash Droid KeyPress
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|KeyPress",
                    TextIcon = "K",
                    IconColor = Color.FromArgb(235, 90, 90)
                },
                // EatCalabash DroidFile
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidFile|None",
                    TextIcon = "F",
                    IconColor = Color.FromArgb(60, 190, 120)
                }
            };

            // The local array is wrapped and not kept anywhere else, so this collection is the
            // only route to the entries.
            IconsSettings = new ReadOnlyCollection<SvgIconSettings>(iconSettings);

            // Settings has no colours of its own; it only carries variants in
            // AdditionalActionSettings. Several variants are identical apart from position (two
            // plain "C" and two "I" entries), so the index is the only thing telling them apart.
            // Reordering or removing an entry shifts every variant after it.
            SettingsActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // All Settings variants share the grey family. The first one uses (130,
                        // 140, 160), the same colour as the WEBBROWSER icon entry, and the rest
                        // use the lighter (150, 155, 165). Each variant builds its own Font
                        // instance.
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "B",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(130, 140, 160)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "Ad",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "A",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "C",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "C",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "L",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "I",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "M",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "N",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "S",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "P",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "I",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "T",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(150, 155, 165),
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "Ts",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.White
                        },
                        LineColor = Color.FromArgb(150, 155, 165)
                    }
                })
            };

            // Outlined pattern: IconBackgroundColor (60, 60, 70) is the dark tile, with
            // ShowIconBorder true and IconBorderWidth 2. The border, letter and line all use one
            // accent, here (65, 160, 250). To restyle an outlined action, change all four accent
            // values together.
            TabManageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(65, 160, 250),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "T",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(65, 160, 250)
                },
                LineColor = Color.FromArgb(65, 160, 250)
            };

            // Filled pattern: the accent is the tile background and the line colour, and the
            // letter is white. No border properties are set.
            CookiesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(230, 150, 50),
                IconTextSettings = new IconTextSettings
                {
                    Text = "C",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(230, 150, 50)
            };

            // Extensions reuses the tab-management blue outline rather than the orange of its
            // WebBrowser icon entry.
            ExtensionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(65, 160, 250),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "E",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(65, 160, 250)
                },
                LineColor = Color.FromArgb(65, 160, 250)
            };

            // ZbIntegration mixes the two styles. The tile and border are both (0, 160, 255), so
            // the border does not stand out, and the letter is near-white (250, 250, 250).
            ZbIntegrationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(0, 160, 255),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(0, 160, 255),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "Z",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(250, 250, 250)
                },
                LineColor = Color.FromArgb(0, 160, 255)
            };

            // Article extraction and context recognition share one accent and differ only by
            // letter.
            ArticleExtractionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(90, 170, 160),
                IconTextSettings = new IconTextSettings
                {
                    Text = "A",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(90, 170, 160)
            };

            ContextRecognitionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(90, 170, 160),
                IconTextSettings = new IconTextSettings
                {
                    Text = "C",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(90, 170, 160)
            };

            // Database, directories, random, SMS, list, pause, plugin and table actions all follow
            // the outlined pattern, each with its own accent.
            DbActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(130, 170, 120),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "D",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(130, 170, 120)
                },
                LineColor = Color.FromArgb(130, 170, 120)
            };

            DirectoriesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(160, 190, 90),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "F",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(160, 190, 90)
                },
                LineColor = Color.FromArgb(160, 190, 90)
            };

            // Files and directories both show "F". Only the fill style (solid versus outlined) and
            // the accent tell them apart.
            FilesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 190, 120),
                IconTextSettings = new IconTextSettings
                {
                    Text = "F",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(60, 190, 120)
            };

            ImageProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(20, 190, 160),
                IconTextSettings = new IconTextSettings
                {
                    Text = "I",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(20, 190, 160)
            };

            JsonXmlActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(80, 200, 110),
                IconTextSettings = new IconTextSettings
                {
                    Text = "J",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(80, 200, 110)
            };

            ProfileActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(117, 170, 150),
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(117, 170, 150)
            };

            RandomGenerateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(60, 180, 190),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "R",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(60, 180, 190)
                },
                LineColor = Color.FromArgb(60, 180, 190)
            };

            SmsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(120, 200, 80),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "S",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(120, 200, 80)
                },
                LineColor = Color.FromArgb(120, 200, 80)
            };

            TextProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 170, 140),
                IconTextSettings = new IconTextSettings
                {
                    Text = "T",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(60, 170, 140)
            };

            VariableProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(100, 200, 60),
                IconTextSettings = new IconTextSettings
                {
                    Text = "V",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(100, 200, 60)
            };

            WordAiSpintaxActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(160, 180, 100),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Ai",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(160, 180, 100)
            };

            // The Android settings explicitly turn the border off and still fill in a black, 1 px
            // border. Those values are kept in the object but not drawn while ShowIconBorder stays
            // false.
            AvdOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(53, 186, 155),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "A",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            CaptchaDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(74, 136, 218),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "C",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            GetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(74, 136, 218),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "G",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            // Android rise-event uses purple (185, 110, 216), matching its CalabashManipulation
            // RiseEvent icon entry.
            RiseEventDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(185, 110, 216),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "E",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            SetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(74, 136, 218),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "S",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            // The Android image click, keys, swipe and touch entries share the red (235, 90, 90)
            // and differ only by letter.
            ImageClickDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 90, 90),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "E",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            KeysDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 90, 90),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "K",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            SwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 90, 90),
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "S",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            TouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 90, 90), 
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "T",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            UtilsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(53, 186, 155), 
                ShowIconBorder = false,
                IconBorderColor = Color.FromArgb(0, 0, 0),
                IconBorderWidth = 1,
                IconTextSettings = new IconTextSettings
                {
                    Text = "U",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                }
            };

            // Image click shares the purple (140, 120, 230) used for HTML element rise, touch and
            // swipe events.
            ImageClickActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(140, 120, 230),
                IconTextSettings = new IconTextSettings
                {
                    Text = "E",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(140, 120, 230)
            };

            // Keyboard, mouse and pageview simulation share one pink accent, matching the
            // Emulation icon entries.
            KeysActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(220, 115, 145),
                IconTextSettings = new IconTextSettings
                {
                    Text = "K",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(220, 115, 145)
            };

            MouseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(220, 115, 145),
                IconTextSettings = new IconTextSettings
                {
                    Text = "M",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(220, 115, 145)
            };

            PageviewSimulationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(220, 115, 145),
                IconTextSettings = new IconTextSettings
                {
                    Text = "PS",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(220, 115, 145)
            };

            // The three-letter "Ftp" label is drawn at 14 pt instead of 17 pt so it fits the same
            // tile width as one- and two-letter labels.
            DirectoriesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(225, 180, 50),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Ftp",
                    Font = new Font("Tahoma", 14f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(225, 180, 50)
            };

            FilesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(200, 160, 65),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Ftp",
                    Font = new Font("Tahoma", 14f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(200, 160, 65)
            };

            // HTTP verbs all use the orange family. Get and Post each have their own shade. Put,
            // Delete, Head, Options, Patch and Trace share (230, 165, 30), so only the letter
            // separates them, and Put, Patch and Post all show "P".
            GetActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(245, 130, 40),
                IconTextSettings = new IconTextSettings
                {
                    Text = "G",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(245, 130, 40)
            };

            PostActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(228, 145, 50),
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(228, 145, 50)
            };

            PutActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(230, 165, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(230, 165, 30)
            };

            DeleteActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(230, 165, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "D",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(230, 165, 30)
            };

            HeadActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(230, 165, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "H",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(230, 165, 30)
            };

            OptionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(230, 165, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "O",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(230, 165, 30)
            };

            PatchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(230, 165, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(230, 165, 30)
            };

            TraceActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(230, 165, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "T",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(230, 165, 30)
            };

            ListOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(60, 140, 230),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "L",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(60, 140, 230)
                },
                LineColor = Color.FromArgb(60, 140, 230)
            };

            // Alert has no colours of its own; it carries three outlined red variants in
            // AdditionalActionSettings, lettered "E", "I" and "W". They are told apart by
            // position, so keep the order.
            AlertActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundColor = Color.FromArgb(60, 60, 70),
                        ShowIconBorder = true,
                        IconBorderColor = Color.FromArgb(215, 105, 130),
                        IconBorderWidth = 2,
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "E",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.FromArgb(215, 105, 130)
                        },
                        LineColor = Color.FromArgb(215, 105, 130)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundColor = Color.FromArgb(60, 60, 70),
                        ShowIconBorder = true,
                        IconBorderColor = Color.FromArgb(240, 120, 115),
                        IconBorderWidth = 2,
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "I",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.FromArgb(240, 120, 115)
                        },
                        LineColor = Color.FromArgb(240, 120, 115)
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundColor = Color.FromArgb(60, 60, 70),
                        ShowIconBorder = true,
                        IconBorderColor = Color.FromArgb(240, 110, 130),
                        IconBorderWidth = 2,
                        IconTextSettings = new IconTextSettings
                        {
                            Text = "W",
                            Font = new Font("Tahoma", 17f, FontStyle.Bold),
                            FontColot = Color.FromArgb(240, 110, 130)
                        },
                        LineColor = Color.FromArgb(240, 110, 130)
                    }
                })
            };

            // The If action draws "If" on its tile, while its diagram icon entry uses the text
            // "Is".
            IfActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(245, 105, 145),
                IconTextSettings = new IconTextSettings
                {
                    Text = "If",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(245, 105, 145)
            };

            PauseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(240, 105, 70),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(240, 105, 70)
                },
                LineColor = Color.FromArgb(240, 105, 70)
            };

            WaitForUserActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(245, 95, 135),
                IconTextSettings = new IconTextSettings
                {
                    Text = "W",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(245, 95, 135)
            };

            SwitchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 90, 90),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Sc",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(235, 90, 90)
            };

            // Mail receive and send are identical, both showing "@" on the same orange.
            ReceiveActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(245, 170, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "@",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(245, 170, 30)
            };

            SendActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(245, 170, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "@",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(245, 170, 30)
            };

            // C# and Visual Studio project share (235, 85, 85). JavaScript and PHP share (225,
            // 110, 110).
            CSharpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 85, 85),
                IconTextSettings = new IconTextSettings
                {
                    Text = "C#",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(235, 85, 85)
            };

            VisualStudioProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 85, 85),
                IconTextSettings = new IconTextSettings
                {
                    Text = "VS",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(235, 85, 85)
            };

            JavaScriptActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(225, 110, 110),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Js",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(225, 110, 110)
            };

            PHPActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(225, 110, 110),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Php",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(225, 110, 110)
            };

            ProcessStartActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(235, 110, 90),
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(235, 110, 90)
            };

            PluginActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(30, 185, 140),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(30, 185, 140)
                },
                LineColor = Color.FromArgb(30, 185, 140)
            };

            // The project-in-project background is (130, 180, 145), and its icon entry uses (130,
            // 185, 145).
            ProjectInProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(130, 180, 145),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Pp",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(130, 180, 145)
            };

            GetProxyActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 130, 30),
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(240, 130, 30)
            };

            // Async captcha and captcha share one blue and differ only by text, "Ca" versus "C".
            AsyncCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(95, 145, 195),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Ca",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(95, 145, 195)
            };

            CaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(95, 145, 195),
                IconTextSettings = new IconTextSettings
                {
                    Text = "C",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(95, 145, 195)
            };

            // The Data action shows "H" with the same blue as the WebBrowser CMD_DOM_HTML icon
            // entry and the check-text action.
            DataActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(50, 135, 235),
                IconTextSettings = new IconTextSettings
                {
                    Text = "H",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(50, 135, 235)
            };

            GetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(110, 140, 220),
                IconTextSettings = new IconTextSettings
                {
                    Text = "G",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(110, 140, 220)
            };

            NavigateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(30, 175, 245),
                IconTextSettings = new IconTextSettings
                {
                    Text = "N",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(30, 175, 245)
            };

            ParsePageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 185, 230),
                IconTextSettings = new IconTextSettings
                {
                    Text = "P",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(70, 185, 230)
            };

            RiseEventActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(140, 120, 230),
                IconTextSettings = new IconTextSettings
                {
                    Text = "E",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(140, 120, 230)
            };

            SetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(85, 135, 225),
                IconTextSettings = new IconTextSettings
                {
                    Text = "S",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(85, 135, 225)
            };

            SolveReCaptcha2ActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(110, 140, 250),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Re",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(110, 140, 250)
            };

            SolveHCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(55, 180, 215),
                IconTextSettings = new IconTextSettings
                {
                    Text = "h",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(55, 180, 215)
            };

            // Tab settings uses the tab-management blue as a filled tile, whereas
            // TabManageActionSettings draws it as an outline.
            TabSettingsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(65, 160, 250),
                IconTextSettings = new IconTextSettings
                {
                    Text = "T",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(65, 160, 250)
            };

            HtmlElementTouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(140, 120, 230),
                IconTextSettings = new IconTextSettings
                {
                    Text = "To",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(140, 120, 230)
            };

            HtmlElementSwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(140, 120, 230),
                IconTextSettings = new IconTextSettings
                {
                    Text = "sw",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(140, 120, 230)
            };

            CheckTextActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(50, 135, 235),
                IconTextSettings = new IconTextSettings
                {
                    Text = "Ch",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.White
                },
                LineColor = Color.FromArgb(50, 135, 235)
            };

            // Table and Google Spreadsheet operations are configured identically, down to the "T"
            // letter and the accent (30, 160, 130), so their tiles cannot be told apart by this
            // theme alone.
            TableOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(30, 160, 130),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "T",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(30, 160, 130)
                },
                LineColor = Color.FromArgb(30, 160, 130)
            };

            // Every ActionSettings here builds its own Font object. Each block owns a separate
            // instance, not a shared one.
            GoogleSpreadsheetOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(60, 60, 70),
                ShowIconBorder = true,
                IconBorderColor = Color.FromArgb(30, 160, 130),
                IconBorderWidth = 2,
                IconTextSettings = new IconTextSettings
                {
                    Text = "T",
                    Font = new Font("Tahoma", 17f, FontStyle.Bold),
                    FontColot = Color.FromArgb(30, 160, 130)
                },
                LineColor = Color.FromArgb(30, 160, 130)
            };
        }

        #endregion
    }
}
