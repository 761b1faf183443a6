/*
 * Builds a fixed dark colour scheme for the action diagram: one constructor fills every overridden
 * property of AEachActionsDarkTheme with colours and images taken from Resources. Icon lookup data
 * lives in IconsSettings, a read-only list whose entries pair a pipe-separated search tag with an
 * SVG resource and either an IconColor or a flag that turns colouring off. Each kind of action
 * gets an ActionSettings object holding a colour category, an icon background colour, a connector
 * line colour and an image, while two of them hold a list of sub-settings instead. Start, good-end
 * and bad-end blocks get StartActionSettings with background, border, font and line colours. All
 * properties are get-only, so the values written here are fixed once the constructor returns.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils.Svg;
using ThemeManager.Properties;

namespace ThemeManager.DiagramThemes
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It adds no
    /// methods of its own. Everything it contributes is the set of values assigned in its
    /// constructor, and callers read them through the property names the base type declares.
    /// </summary>
    class EATModern1DarkTheme : AEachActionsDarkTheme
    {
        /// <summary>
        /// Marked override, so AEachActionsDarkTheme must declare this property, like every other
        /// one below, as virtual or abstract. As a get-only auto-property it can be assigned only
        /// inside this class's constructor, never later or from outside. The ReadOnlyCollection
        /// wrapper lets callers enumerate and index the icon entries but not add, remove or replace
        /// them.
        /// </summary>
        public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }

        /// <summary>
        /// This property and AlertActionSettings are the only two ActionSettings the constructor
        /// fills with a nested AdditionalActionSettings list instead of their own colours and
        /// image. Every other property in this block gets a single flat ActionSettings. Each one
        /// receives a separate new instance even when its values match another's exactly, so
        /// editing one object never changes another.
        /// </summary>
        public override ActionSettings SettingsActionSettings { get; }
        public override ActionSettings TabManageActionSettings { get; }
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
        public override ActionSettings AvdOperationsActionSettings { get; }
        public override ActionSettings CaptchaDroidActionSettings { get; }
        /// <summary>
        /// These Droid-suffixed settings reuse the browser-side images: GetValueDroid,
        /// SetValueDroid and CaptchaDroid carry exactly the same category, colours and image as
        /// GetValue, SetValue and Captcha further down. They are still separate objects, so
        /// changing one pair member does not change the other.
        /// </summary>
        public override ActionSettings GetValueDroidActionSettings { get; }
        public override ActionSettings RiseEventDroidActionSettings { get; }
        public override ActionSettings SetValueDroidActionSettings { get; }
        public override ActionSettings ImageClickDroidActionSettings { get; }
        public override ActionSettings KeysDroidActionSettings { get; }
        /// <summary>
        /// SwipeActionSettings and TouchActionSettings share their image resources with
        /// HtmlElementSwipeActionSettings and HtmlElementTouchActionSettings. Replacing
        /// Modern2SwipePng or Modern2TouchPng therefore changes the device nodes and the
        /// HTML-element nodes together, while their colour categories stay different (Red here,
        /// Purple there).
        /// </summary>
        public override ActionSettings SwipeActionSettings { get; }
        public override ActionSettings TouchActionSettings { get; }
        public override ActionSettings UtilsActionSettings { get; }
        public override ActionSettings ImageClickActionSettings { get; }
        public override ActionSettings KeysActionSettings { get; }
        public override ActionSettings MouseActionSettings { get; }

        /// <summary>
        /// The constructor assigns the properties in the same order as they are declared in this
        /// class, from SettingsActionSettings down to GoogleSpreadsheetOperationsActionSettings,
        /// which makes each declaration easy to match with its value. The order has no effect on
        /// behaviour, because each property is set independently of the others.
        /// </summary>
        public override ActionSettings PageviewSimulationActionSettings { get; }
        public override ActionSettings DirectoriesFtpActionSettings { get; }
        public override ActionSettings FilesFtpActionSettings { get; }
        /// <summary>
        /// Get through Trace are eight HTTP-verb settings. They all use the Orange category with
        /// (240, 125, 30) and differ only in their Modern1 image.
        /// </summary>
        public override ActionSettings GetActionSettings { get; }
        public override ActionSettings PostActionSettings { get; }
        public override ActionSettings PutActionSettings { get; }
        public override ActionSettings DeleteActionSettings { get; }
        public override ActionSettings HeadActionSettings { get; }
        public override ActionSettings OptionsActionSettings { get; }
        public override ActionSettings PatchActionSettings { get; }
        public override ActionSettings TraceActionSettings { get; }
        /// <summary>
        /// One of three action settings, with TableOperations and GoogleSpreadsheetOperations,
        /// whose icon background is marked transparent. These three give no IconBackgroundColor,
        /// only a line colour.
        /// </summary>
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

        /// <summary>
        /// StartActionSettings is a different type from ActionSettings. It carries background,
        /// border, font and line colours, with no colour category and no image. The start, good-end
        /// and bad-end blocks are coloured only through these four values.
        /// </summary>
        public override StartActionSettings StartColor { get; }
        public override StartActionSettings GoodEndColor { get; }
        public override StartActionSettings BadEndColor { get; }

        /// <summary>
        /// All assignments happen here because get-only auto-properties accept values only during
        /// construction. Every property declared above is assigned exactly once. A property added
        /// to this class but left out of this body would keep its type's default value.
        /// </summary>
        public EATModern1DarkTheme()
        {
            // Tags take the form "action|group|operation" for actions and "block|name" or
            // "block|name|None" for static blocks. No two entries here share a tag, but nothing in
            // this class enforces that, and the list keeps entries in the order written. The block
            // entries for list, table, spreadsheet and BotUI set UseColorForSvg = false and no
            // colour. Those for FTP connection, protection, input settings, GAC references and
            // own-code usings set it true with gray (130, 130, 140). All other entries give only
            // IconColor and leave UseColorForSvg at its default.
            IconsSettings = new ReadOnlyCollection<SvgIconSettings>(new[]
            {
                new SvgIconSettings
                {
                    // The three-argument Color.FromArgb gives an opaque colour with alpha 255, so
                    // (40, 180, 140) is #28B48C at full opacity. This green covers the
                    // data-processing tags (profile, file, SMS, directory, DB, random, text,
                    // JSON/XML, image, variables, spintax, content analysis, table, project,
                    // Android). Browser and HTML-element tags mostly use blue (70, 130, 220),
                    // logic, emulation and own-code tags use red (230, 90, 90), and mail, HTTP,
                    // FTP and proxy tags use orange (240, 125, 30).
                    TagForSearch = "action|Profile|Load", SvgIcon = Resources.Modern2ProfileSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|File|None", SvgIcon = Resources.Modern2FileProcessingSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Sms|None", SvgIcon = Resources.Modern2SMSSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Directory|None", SvgIcon = Resources.Modern2DirectoryProcessingSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Db|Query", SvgIcon = Resources.Modern2DBSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Random|None", SvgIcon = Resources.Modern2RandomSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|TextProcessing|None", SvgIcon = Resources.Modern2TextProcessingSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|JsonXml|None", SvgIcon = Resources.Modern2JsonXmlSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ImageProcessing|None", SvgIcon = Resources.Modern2ImageProcessingSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|VariableOperations|None",
                    SvgIcon = Resources.Modern2VariableProcessingSvg, IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Spintax|WordAi", SvgIcon = Resources.Modern2ContentGenerationSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ContentAnalysis|ArticleExtraction", SvgIcon = Resources.Modern2ArticleExtrSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ContentAnalysis|ContextRecognition",
                    SvgIcon = Resources.Modern2ContextRecognitionSvg, IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|List|None", SvgIcon = Resources.Modern2ListOperationSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|List", SvgIcon = Resources.DefaultStaticBlockList, UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Table|GetSell", SvgIcon = Resources.Modern2TableOperationSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|Table", SvgIcon = Resources.DefaultStaticBlockTable, UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|GoogleSpreadsheet", SvgIcon = Resources.DefaultStaticBlockGoogleSpreadsheet,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE", SvgIcon = Resources.Modern2BrowserSvg,
                    IconColor = Color.FromArgb(130, 140, 160)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_TAB_NONE", SvgIcon = Resources.Modern2TabControlSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_COOKIES_NONE", SvgIcon = Resources.Modern2BrowserCookiesSvg,
                    IconColor = Color.FromArgb(230, 150, 50)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE",
                    SvgIcon = Resources.Modern2BrowserExtensionsSvg, IconColor = Color.FromArgb(77, 144, 221)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE",
                    SvgIcon = Resources.Modern2ZbIntegrationSvg16, IconColor = Color.FromArgb(0, 160, 255)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATE", SvgIcon = Resources.Modern2NavigateSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_DOM_HTML", SvgIcon = Resources.Modern2DOMSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SetAttribute", SvgIcon = Resources.Modern2SetValueSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|GetAttribute", SvgIcon = Resources.Modern2GetValueSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|RiseEvent", SvgIcon = Resources.Modern2RiseEventSvg,
                    IconColor = Color.FromArgb(140, 120, 230)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|Recognize", SvgIcon = Resources.Modern2CaptchaRecognitionSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SolveReCaptcha2",
                    SvgIcon = Resources.Modern2SolveRecaptcha2Svg, IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SolveHCaptcha", SvgIcon = Resources.Modern2SolveHCaptchaSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT", SvgIcon = Resources.Modern2TabSettingsSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|ParsePage", SvgIcon = Resources.Modern2ParsePageSvg,
                    IconColor = Color.FromArgb(70, 130, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|TouchEvent", SvgIcon = Resources.Modern2TouchSvg,
                    IconColor = Color.FromArgb(140, 120, 230)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SwipeEvent", SvgIcon = Resources.Modern2SwipeSvg,
                    IconColor = Color.FromArgb(140, 120, 230)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|CheckText", SvgIcon = Resources.Modern2CheckTextSvg,
                    IconColor = Color.FromArgb(50, 135, 235)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|If", SvgIcon = Resources.Modern2IfSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Switch", SvgIcon = Resources.Modern2SwitchSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Alert", SvgIcon = Resources.Modern2AlertInfoSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Pause", SvgIcon = Resources.Modern2PauseSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION", SvgIcon = Resources.Modern2UserActionsSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|BadEnd", SvgIcon = Resources.Modern2BadEndSvg,
                    IconColor = Color.FromArgb(230, 80, 80)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|GoodEnd", SvgIcon = Resources.Modern2GoodEndSvg,
                    IconColor = Color.FromArgb(30, 170, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Mail|Receive", SvgIcon = Resources.Modern1MailProcessingSvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Mail|Send", SvgIcon = Resources.Modern1MailSendProcessingSvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|MouseClick", SvgIcon = Resources.Modern2MouseEmuationSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|KeyBoard", SvgIcon = Resources.Modern2KeyboardEmulationSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|PageviewSimulation",
                    SvgIcon = Resources.Modern2MouseMoveEmulationSvg, IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ProxyChecker|GetProxy", SvgIcon = Resources.Modern2GetProxySvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Get", SvgIcon = Resources.Modern2GetSvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Post", SvgIcon = Resources.Modern2PostSvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Put", SvgIcon = Resources.Modern2HttpSvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|FTPFile|Download", SvgIcon = Resources.Modern2FileFtpSvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|FTPDirectory|Download", SvgIcon = Resources.Modern2DirectoryFtpSvg,
                    IconColor = Color.FromArgb(240, 125, 30)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|FtpConnection", SvgIcon = Resources.DefaultStaticBlockFtpConnection,
                    IconColor = Color.FromArgb(130, 130, 140), UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Project|ProjectInProject", SvgIcon = Resources.Modern2ProjectInProjectSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|StickyNote", SvgIcon = Resources.Modern2NoteSvg,
                    IconColor = Color.FromArgb(240, 110, 20)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|BotUI|None", SvgIcon = Resources.DefaultStaticBlockBotUI,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|Protection", SvgIcon = Resources.DefaultStaticBlockProtection,
                    IconColor = Color.FromArgb(130, 130, 140), UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|InputSettings|None", SvgIcon = Resources.DefaultStaticBlockInputSettings,
                    IconColor = Color.FromArgb(130, 130, 140), UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|JavaScript", SvgIcon = Resources.Modern2JavaScriptSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|LaunchProgram", SvgIcon = Resources.Modern2ProcessStartSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|VisualStudioProject",
                    SvgIcon = Resources.Modern2VisualStudioProjectSvg, IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|CSharp", SvgIcon = Resources.Modern2CSharpSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|GACReferences|None", SvgIcon = Resources.DefaultStaticBlockGACReferences,
                    IconColor = Color.FromArgb(130, 130, 140), UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|OwnCodeUsings|None", SvgIcon = Resources.DefaultStaticBlockOwnCodeUsing,
                    IconColor = Color.FromArgb(130, 130, 140), UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|AvdManager|None", SvgIcon = Resources.Modern2AndroidSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|AvdManager|SettingsSubGroup", SvgIcon = Resources.Modern2AndroidSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidUtils|None", SvgIcon = Resources.Modern2BrowserSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidUtils|AppsSubGroup", SvgIcon = Resources.Modern2AndroidSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|GetAttribute", SvgIcon = Resources.Modern2GetValueSvg,
                    IconColor = Color.FromArgb(70, 140, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|CheckText", SvgIcon = Resources.Modern2CheckTextSvg,
                    IconColor = Color.FromArgb(50, 135, 235)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|SetValue", SvgIcon = Resources.Modern2SetValueSvg,
                    IconColor = Color.FromArgb(70, 140, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|RiseEvent", SvgIcon = Resources.Modern2RiseEventSvg,
                    IconColor = Color.FromArgb(70, 140, 220)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|Touch", SvgIcon = Resources.Modern2TouchSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|Swipe", SvgIcon = Resources.Modern2SwipeSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|KeyPress", SvgIcon = Resources.Modern2KeyboardEmulationSvg,
                    IconColor = Color.FromArgb(230, 90, 90)
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidFile|None", SvgIcon = Resources.Modern2FileProcessingSvg,
                    IconColor = Color.FromArgb(40, 180, 140)
                }
            });
            // Only AdditionalActionSettings is set here, so the outer object's own category, icon
            // background, line colour and image keep whatever defaults ActionSettings has. The
            // nested list holds fourteen gray variants that differ only in IconImage.
            // Modern1Browser appears both at position 0 and at position 13, so those two positions
            // carry the same image.
            SettingsActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // Every variant repeats the same gray (130, 140, 160) for both icon
                        // background and line. This is also the colour of the
                        // WebBrowser|WB_SETTINGS_NONE SVG entry. Changing the gray means editing
                        // all fourteen blocks, because no shared variable holds it.
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1Browser
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserAdv
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserAudioContext
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserClearCash
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserClearCookie
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserGeo
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserImage
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserMedia
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserNotification
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserCertificate
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserSetProxy
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserStartInstance
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1BrowserTimezone
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundColor = Color.FromArgb(130, 140, 160),
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.Modern1Browser
                    }
                })
            };
            // Blue category with RGB (70, 140, 220), which is #468CDC. The WB_TAB_NONE SVG entry
            // uses (70, 130, 220), a separate literal, so changing the node colour leaves that
            // icon colour as it is.
            TabManageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1TabControl
            };
            // The Orange category here uses (225, 130, 50), not the (240, 125, 30) of the FTP,
            // HTTP, mail and proxy settings below. The ColorType value does not fix the RGB,
            // because both are written out per entry.
            CookiesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(225, 130, 50),
                LineColor = Color.FromArgb(225, 130, 50), IconImage = Resources.Modern1BrowserCookies
            };
            // Uses the same (77, 144, 221) as the WB_EXTENSIONS_NONE SVG entry, so the diagram
            // node and the icon for browser extensions are the same blue.
            ExtensionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(77, 144, 221),
                LineColor = Color.FromArgb(77, 144, 221), IconImage = Resources.Modern1BrowserExtensions
            };
            // (0, 160, 255) is #00A0FF. It matches the ZbIntegration|ZB_INTEGRATION_NONE SVG
            // entry, which is the only icon in this theme given that colour.
            ZbIntegrationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(0, 160, 255),
                LineColor = Color.FromArgb(0, 160, 255), IconImage = Resources.Modern1ZbIntegration
            };
            // From here through WordAiSpintaxActionSettings every entry uses the Green category
            // with (40, 180, 140) for both icon background and line. Only IconImage differs, and
            // it always comes from a Modern1 resource, while the matching SVG tags use Modern2
            // resources.
            ArticleExtractionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1ArticleExtraction
            };
            // Counterpart of the ContentAnalysis|ContextRecognition SVG tag. Article extraction
            // and context recognition share one tag group there but get two separate settings
            // objects here.
            ContextRecognitionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1ContextRecognition
            };
            // Corresponds to the action|Db|Query SVG tag, which shows Modern2DBSvg in the same
            // green.
            DbActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1DB
            };
            // Its SVG counterpart is tagged action|Directory|None.
            DirectoriesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1DirectoriesProcessing
            };
            // The action|File|None and action|DroidFile|None SVG tags both use
            // Modern2FileProcessingSvg in green. Both share the look of this node image.
            FilesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1FileProcessing
            };
            ImageProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1ImageProcessing
            };
            JsonXmlActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1JsonXml
            };
            // Corresponds to the action|Profile|Load SVG tag.
            ProfileActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1Profile
            };
            RandomGenerateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1Random
            };
            SmsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1SMS
            };
            TextProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1TextProcessing
            };
            // Matches the action|VariableOperations|None SVG tag. The SVG group name there differs
            // from this property's name, so searching by tag text will not find
            // "VariableProcessing".
            VariableProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1VariableProcessing
            };
            // Matches the action|Spintax|WordAi SVG tag, whose icon resource is
            // Modern2ContentGenerationSvg.
            WordAiSpintaxActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1ContentGeneration
            };
            // The only green entry whose image comes from a Modern2 resource (Modern2AndroidPng).
            // It corresponds to the AvdManager SVG tags, which also use the Android image.
            AvdOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern2AndroidPng
            };
            // Holds the same category, colours and image as CaptchaActionSettings below. Both
            // would need editing to change how captcha nodes look on both sides.
            CaptchaDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1CaptchaRecognition
            };
            // Identical values to GetValueActionSettings: Blue, (70, 140, 220) and
            // Modern1GetValue.
            GetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1GetValue
            };
            // RGB (140, 120, 230) here is the same value the HTMLElement rise-event, touch and
            // swipe SVG entries use for their icons.
            RiseEventDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple, IconBackgroundColor = Color.FromArgb(140, 120, 230),
                LineColor = Color.FromArgb(140, 120, 230), IconImage = Resources.Modern1RiseEvent
            };
            // Identical values to SetValueActionSettings: Blue, (70, 140, 220) and
            // Modern1SetValue.
            SetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1SetValue
            };
            // Identical values to ImageClickActionSettings. No IconsSettings entry carries an
            // image-click tag, so this image has no SVG counterpart in this theme.
            ImageClickDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1ImageClick
            };
            // Identical values to KeysActionSettings. The Emulation|KeyBoard and
            // DroidEmulation|KeyPress SVG tags both use Modern2KeyboardEmulationSvg in the same
            // red.
            KeysDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1KeyboardEmulation
            };
            // Uses a PNG resource from the Modern2 set, shared with
            // HtmlElementSwipeActionSettings. The DroidEmulation|Swipe SVG tag uses red (230, 90,
            // 90) to match.
            SwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern2SwipePng
            };
            // Shares Modern2TouchPng with HtmlElementTouchActionSettings. The DroidEmulation|Touch
            // SVG tag is red like this node.
            TouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern2TouchPng
            };
            // Green with Modern1Browser, the same image as the first and last gray
            // browser-settings variants. Only the colour tells this node apart from those.
            UtilsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1Browser
            };
            ImageClickActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1ImageClick
            };
            KeysActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1KeyboardEmulation
            };
            // Every red action setting in this theme uses (230, 90, 90), which is #E65A5A. The
            // bad-end block at the end of the constructor uses its own (235, 90, 90), so the two
            // reds are kept separately.
            MouseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1MouseEmulation
            };
            // Corresponds to the Emulation|PageviewSimulation SVG tag. Both resources are
            // mouse-move emulation images.
            PageviewSimulationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1MouseMoveEmulation
            };
            // The orange (240, 125, 30), which is #F07D1E, is shared by the FTP, HTTP, mail and
            // proxy settings. It matches the icon colour of their SVG tags exactly.
            DirectoriesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1DirectoryFtp
            };
            // Corresponds to the FTPFile|Download SVG tag. The FtpConnection block icon is gray
            // (130, 130, 140) and does not follow this orange.
            FilesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1FileFtp
            };
            // The IconsSettings list has SVG tags only for Get, Post and Put, and Put reuses the
            // generic Modern2HttpSvg. The other verbs below have node images here but no SVG icon
            // entries.
            GetActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Get
            };
            PostActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Post
            };
            PutActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Put
            };
            DeleteActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Delete
            };
            HeadActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Head
            };
            OptionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Options
            };
            PatchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Patch
            };
            TraceActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1Trace
            };
            // Sets IconBackgroundIsTransparent and no IconBackgroundColor, so only the line colour
            // carries the blue. The List|None SVG tag uses (70, 130, 220), while the line here is
            // (70, 140, 220).
            ListOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1ListOperation
            };
            // Like SettingsActionSettings, this sets only AdditionalActionSettings. Its three
            // variants sit at positions 0, 1 and 2 as error, info and warning images.
            AlertActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // All three variants share red (230, 90, 90) for icon background and line,
                        // so the alert kinds differ on the diagram only by image. The Logic|Alert
                        // SVG tag uses the info image.
                        ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                        LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1AlertError
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                        LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1AlertInfo
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                        LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1AlertWarning
                    }
                })
            };
            // Corresponds to the Logic|If SVG tag. If, Pause, WaitForUser and Switch all use the
            // same red settings.
            IfActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1If
            };
            PauseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1Pause
            };
            // Its SVG counterpart is tagged WebBrowser|CMD_WAITFORUSERACTION, not Logic. It sits
            // in a different tag group from the other logic nodes even though the colour is the
            // same.
            WaitForUserActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1UserActions
            };
            SwitchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1Switch
            };
            // The Mail|Receive and Mail|Send SVG tags use Modern1 SVG resources, unlike most
            // action tags, which use Modern2 ones.
            ReceiveActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1MailProcessing
            };
            SendActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1MailSendProcessing
            };
            // CSharp, VisualStudioProject, JavaScript, PHP and ProcessStart form the red own-code
            // group. PHP is the only one without an OwnCode SVG tag.
            CSharpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1CSharp
            };
            VisualStudioProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1VisualStudioProject
            };
            JavaScriptActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1JavaScript
            };
            PHPActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1PHP
            };
            // Corresponds to the OwnCode|LaunchProgram SVG tag, which uses Modern2ProcessStartSvg.
            ProcessStartActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red, IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90), IconImage = Resources.Modern1ProcessStart
            };
            // Green like the data-processing group. No IconsSettings entry carries a plugin tag.
            PluginActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1Plugin
            };
            // Corresponds to the Project|ProjectInProject SVG tag, which has the same green.
            ProjectInProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1ProjectInProject
            };
            // Corresponds to the ProxyChecker|GetProxy SVG tag.
            GetProxyActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange, IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30), IconImage = Resources.Modern1GetProxy
            };
            AsyncCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1AsyncCaptchaRecognition
            };
            // Corresponds to the HTMLElement|Recognize SVG tag. AsyncCaptchaActionSettings above
            // has its own image but no SVG tag of its own.
            CaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1CaptchaRecognition
            };
            // Uses Modern1DOM. Its SVG counterpart is tagged WebBrowser|CMD_DOM_HTML.
            DataActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1DOM
            };
            // Matches two SVG tags: HTMLElement|GetAttribute in (70, 130, 220) and
            // CalabashManipulation|GetAttribute in (70, 140, 220).
            GetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1GetValue
            };
            // Corresponds to the WebBrowser|CMD_NAVIGATE SVG tag.
            NavigateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1Navigate
            };
            ParsePageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1ParsePage
            };
            // Corresponds to the HTMLElement|RiseEvent SVG tag. ColorType and the RGB values are
            // separate fields, and this entry pairs Purple with (70, 140, 220).
            RiseEventActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1RiseEvent
            };
            // Matches the HTMLElement|SetAttribute and CalabashManipulation|SetValue SVG tags,
            // which both use Modern2SetValueSvg.
            SetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1SetValue
            };
            SolveReCaptcha2ActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1SolveRecaptcha2
            };
            SolveHCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1SolveHCaptcha
            };
            // Its SVG counterpart is tagged WebBrowser|CMD_NAVIGATIONTIMEOUT and uses
            // Modern2TabSettingsSvg.
            TabSettingsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern1TabSettings
            };
            // Purple category with (70, 140, 220). It reuses the touch image of
            // TouchActionSettings, so only the category tells the two apart.
            HtmlElementTouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern2TouchPng
            };
            HtmlElementSwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern2SwipePng
            };
            // Uses a Modern2 PNG image. Both CheckText SVG tags use (50, 135, 235), while this
            // node's colours are (70, 140, 220).
            CheckTextActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue, IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220), IconImage = Resources.Modern2CheckTextPng
            };
            // Transparent icon background like ListOperationsActionSettings, with a green line.
            // Its SVG counterpart is tagged Table|GetSell.
            TableOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1TableOperation
            };
            // Transparent icon background with a green line. The only spreadsheet SVG tag is
            // block|GoogleSpreadsheet, which sets UseColorForSvg = false.
            GoogleSpreadsheetOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green, IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140), IconImage = Resources.Modern1GoogleSpreadsheetOperation
            };
            // The line colour equals the pale background (209, 229, 245), not the darker border
            // (121, 171, 221). Black font is used here, while both end blocks use white.
            StartColor = new StartActionSettings
            {
                BackgroundColor = Color.FromArgb(209, 229, 245), BorderColor = Color.FromArgb(121, 171, 221),
                FontColor = Color.Black, LineColor = Color.FromArgb(209, 229, 245)
            };
            // Background, border and line all share (50, 180, 140), so the block shows no separate
            // outline. The block|GoodEnd SVG icon uses (30, 170, 140).
            GoodEndColor = new StartActionSettings
            {
                BackgroundColor = Color.FromArgb(50, 180, 140), BorderColor = Color.FromArgb(50, 180, 140),
                FontColor = Color.White, LineColor = Color.FromArgb(50, 180, 140)
            };
            // Background, border and line all share (235, 90, 90) with a white font. The
            // block|BadEnd SVG icon uses (230, 80, 80).
            BadEndColor = new StartActionSettings
            {
                BackgroundColor = Color.FromArgb(235, 90, 90), BorderColor = Color.FromArgb(235, 90, 90),
                FontColor = Color.White, LineColor = Color.FromArgb(235, 90, 90)
            };
        }
    }
}
