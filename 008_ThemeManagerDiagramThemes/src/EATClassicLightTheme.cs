/*
 * Builds a fixed, light-colored diagram theme. The constructor fills every overridden get-only
 * property with icons and appearance records, and after that the object only hands them out. Data
 * flows one way: from the strongly typed Resources class into SvgIconSettings and ActionSettings
 * objects built with object initializers, then out through the overrides of
 * AEachActionsLightTheme. Get-only auto-properties can be set only during construction, so nothing
 * changes afterwards. The steps in the constructor can run in any order, because none of them
 * reads another. Any read of these overrides before the constructor body has run, such as one made
 * from the base constructor, sees null.
 */
namespace ThemeManager.DiagramThemes
{
    using System.Collections.ObjectModel;
    
    using System.Drawing;

    using DevExpress.Utils.Svg;

    using ThemeManager.Properties;

    /// <summary>
    /// Supplies concrete values for the base theme's abstract or virtual members. Apart from
    /// storing them, it adds no behavior of its own. Because it is internal, it can only be created
    /// from code inside this assembly.
    /// </summary>
    internal class EATClassicLightTheme : AEachActionsLightTheme
    {
        /// <summary>
        /// Runs after the parameterless base constructor and assigns each overridden property
        /// exactly once. Every SvgIconSettings and ActionSettings value is newly created here, so
        /// two instances of this theme never share one. If an override is added below without being
        /// assigned here, it stays null for the lifetime of the object, since a get-only
        /// auto-property cannot be set later.
        /// </summary>
        public EATClassicLightTheme()
        {
            
            // Taken straight from Resources. The same resource also appears in the icon list under
            // the block|List tag, so replacing one without the other leaves the two places holding
            // different images.
            StaticBlockListImage = Resources.ClassicStaticBlockList;
            // The same pairing as the list image above: Resources.ClassicStaticBlockTable is also
            // the SVG for the block|Table entry in the icon list, so keep both in step when
            // changing it.
            StaticBlockTableImage = Resources.ClassicStaticBlockTable;
            
            // Each entry pairs a pipe-separated TagForSearch key with an SVG, and each key appears
            // only once. Keys start with action or block. Action keys have three segments; block
            // keys have two or, for BotUI, InputSettings, GACReferences and OwnCodeUsings, three
            // ending in None. Of the 78 entries, 73 set UseColorForSvg to false and leave
            // IconColor unset. The remaining five (FtpConnection, Protection, InputSettings,
            // GACReferences, OwnCodeUsings) set it to true with IconColor 100,110,130, which is
            // opaque. BotUI also uses a Default resource but stays uncolored. Some images serve
            // several keys, for example ClassicAndroidSvg for three.
            var iconsSettings = new[]
            {
                new SvgIconSettings { TagForSearch = "action|Profile|Load", SvgIcon = Resources.ClassicProfileSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|File|None", SvgIcon = Resources.ClassicFileProcessingSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Sms|None", SvgIcon = Resources.ClassicSMSSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Directory|None", SvgIcon = Resources.ClassicDirectoryProcessingSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Db|Query", SvgIcon = Resources.ClassicDBSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Random|None", SvgIcon = Resources.ClassicRandomSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|TextProcessing|None", SvgIcon = Resources.ClassicTextProcessingSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|JsonXml|None", SvgIcon = Resources.ClassicJsonXmlSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|ImageProcessing|None", SvgIcon = Resources.ClassicImageProcessingSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|VariableOperations|None", SvgIcon = Resources.ClassicVariableProcessingSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Spintax|WordAi", SvgIcon = Resources.ClassicContentGenerationSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|ContentAnalysis|ArticleExtraction", SvgIcon = Resources.ClassicArticleExtractionSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|ContentAnalysis|ContextRecognition", SvgIcon = Resources.ClassicContextRecognitionSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|List|None", SvgIcon = Resources.ClassicListOperationSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|List", SvgIcon = Resources.ClassicStaticBlockList, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Table|GetSell", SvgIcon = Resources.ClassicTableOperationSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|Table", SvgIcon = Resources.ClassicStaticBlockTable, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|GoogleSpreadsheet", SvgIcon = Resources.ClassicStaticBlockGoogleSpreadsheet, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE", SvgIcon = Resources.ClassicBrowserSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|WB_TAB_NONE", SvgIcon = Resources.ClassicTabControlSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|WB_COOKIES_NONE", SvgIcon = Resources.ClassicBrowserCookiesSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE", SvgIcon = Resources.ClassicBrowserExtensionsSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE", SvgIcon = Resources.ClassicZbIntegrationSvg16, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|CMD_NAVIGATE", SvgIcon = Resources.ClassicNavigateSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|CMD_DOM_HTML", SvgIcon = Resources.ClassicDOMSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|SetAttribute", SvgIcon = Resources.ClassicSetValueSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|GetAttribute", SvgIcon = Resources.ClassicGetValueSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|RiseEvent", SvgIcon = Resources.ClassicRiseEventSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|Recognize", SvgIcon = Resources.ClassicCaptchaRecognitionSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|SolveReCaptcha2", SvgIcon = Resources.ClassicSolveRecaptcha2Svg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|SolveHCaptcha", SvgIcon = Resources.ClassicSolveHCaptchaSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT", SvgIcon = Resources.ClassicTabSettingsSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|ParsePage", SvgIcon = Resources.ClassicParsePageSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|TouchEvent", SvgIcon = Resources.ClassicTouchSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|SwipeEvent", SvgIcon = Resources.ClassicSwipeSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTMLElement|CheckText", SvgIcon = Resources.ClassicCheckText, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Logic|If", SvgIcon = Resources.ClassicIfSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Logic|Switch", SvgIcon = Resources.ClassicSwitchSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Logic|Alert", SvgIcon = Resources.ClassicAlertInfoSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Logic|Pause", SvgIcon = Resources.ClassicPauseSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION", SvgIcon = Resources.ClassicUserActionSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|BadEnd", SvgIcon = Resources.ClassicBadEndSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|GoodEnd", SvgIcon = Resources.ClassicGoodEndSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Mail|Receive", SvgIcon = Resources.ClassicMailProcessingSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Mail|Send", SvgIcon = Resources.ClassicMailSendProcessingSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Emulation|MouseClick", SvgIcon = Resources.ClassicMouseEmulationSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Emulation|KeyBoard", SvgIcon = Resources.ClassicKeyboardEmulationSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|Emulation|PageviewSimulation", SvgIcon = Resources.ClassicMouseMoveEmulationSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|ProxyChecker|GetProxy", SvgIcon = Resources.ClassicGetProxySvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTTP|Get", SvgIcon = Resources.ClassicGetSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTTP|Post", SvgIcon = Resources.ClassicPostSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|HTTP|Put", SvgIcon = Resources.ClassicHttpSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|FTPFile|Download", SvgIcon = Resources.ClassicFileFtpSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|FTPDirectory|Download", SvgIcon = Resources.ClassicDirectoryFtpSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|FtpConnection", SvgIcon = Resources.DefaultStaticBlockFtpConnection, IconColor = Color.FromArgb(100, 110, 130), UseColorForSvg = true },
                new SvgIconSettings { TagForSearch = "action|Project|ProjectInProject", SvgIcon = Resources.ClassicProjectInProjectSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|StickyNote", SvgIcon = Resources.ClassicNoteSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|BotUI|None", SvgIcon = Resources.DefaultStaticBlockBotUI, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|Protection", SvgIcon = Resources.DefaultStaticBlockProtection, IconColor = Color.FromArgb(100, 110, 130), UseColorForSvg = true },
                new SvgIconSettings { TagForSearch = "block|InputSettings|None", SvgIcon = Resources.DefaultStaticBlockInputSettings, IconColor = Color.FromArgb(100, 110, 130), UseColorForSvg = true },
                new SvgIconSettings { TagForSearch = "action|OwnCode|JavaScript", SvgIcon = Resources.ClassicJavaScriptSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|OwnCode|LaunchProgram", SvgIcon = Resources.ClassicProcessStartSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|OwnCode|CSharp", SvgIcon = Resources.ClassicCSharpSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|OwnCode|VisualStudioProject", SvgIcon = Resources.ClassicVisualStudioProjectSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "block|GACReferences|None", SvgIcon = Resources.DefaultStaticBlockGACReferences, IconColor = Color.FromArgb(100, 110, 130), UseColorForSvg = true },
                new SvgIconSettings { TagForSearch = "block|OwnCodeUsings|None", SvgIcon = Resources.DefaultStaticBlockOwnCodeUsing, IconColor = Color.FromArgb(100, 110, 130), UseColorForSvg = true },
                new SvgIconSettings { TagForSearch = "action|AvdManager|None", SvgIcon = Resources.ClassicAndroidSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|AvdManager|SettingsSubGroup", SvgIcon = Resources.ClassicAndroidSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|DroidUtils|None", SvgIcon = Resources.ClassicBrowserSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|DroidUtils|AppsSubGroup", SvgIcon = Resources.ClassicAndroidSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|CalabashManipulation|GetAttribute", SvgIcon = Resources.ClassicGetValueSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|CalabashManipulation|CheckText", SvgIcon = Resources.ClassicCheckText, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|CalabashManipulation|SetValue", SvgIcon = Resources.ClassicSetValueSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|CalabashManipulation|RiseEvent", SvgIcon = Resources.ClassicRiseEventSvg, UseColorForSvg = false},
                new SvgIconSettings { TagForSearch = "action|DroidEmulation|Touch", SvgIcon = Resources.ClassicTouchSvg, UseColorForSvg = false},
                new SvgIconSettings { TagForSearch = "action|DroidEmulation|Swipe", SvgIcon = Resources.ClassicSwipeSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|DroidEmulation|KeyPress", SvgIcon = Resources.ClassicKeyboardEmulationSvg, UseColorForSvg = false },
                new SvgIconSettings { TagForSearch = "action|DroidFile|None", SvgIcon = Resources.ClassicFileProcessingSvg, UseColorForSvg = false },
            };
            // Wraps the local array without copying it. The array reference is not stored anywhere
            // else, so callers get read-only, index-ordered access to exactly these entries and
            // cannot add, remove or replace any of them. The order follows the initializer, so a
            // front-to-back walk meets action|Profile|Load first and action|DroidFile|None last.
            IconsSettings = new ReadOnlyCollection<SvgIconSettings>(iconsSettings);

            // Only AdditionalActionSettings is set on this outer object, so its own background
            // type, transparency, line color and icon keep whatever defaults ActionSettings gives
            // them. The fourteen inner variants are kept in order inside a read-only wrapper. Code
            // that picks a variant by position depends on that order, so inserting or reordering
            // an entry shifts every later index.
            SettingsActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // All fourteen variants share the Gray background type, a transparent icon
                        // background and line color 130,140,160 with alpha 255; only IconImage
                        // differs. ClassicLightBrowser appears first and again last, so positions
                        // 0 and 13 carry the same image.
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowser
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserAdv
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserAudioContext
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserClearCash
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserClearCookie
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserGeo
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserImage
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserMedia
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserNotification
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserCertificate
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserSetProxy
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserStartInstance
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowserTimezone
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicLightBrowser
                    },
                })
            };
            TabManageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightTabControl
            };

            CookiesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 150, 50),
                IconImage = Resources.ClassicDarkBrowserCookies
            };
            ExtensionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(20, 145, 255),
                IconImage = Resources.ClassicDarkBrowserExtensions
            };
            // Blue again, with a third line color, 0,160,255. A zero channel is valid input to
            // Color.FromArgb and simply means no red component.
            ZbIntegrationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(0, 160, 255),
                IconImage = Resources.ClassicLightZbIntegration
            };

            ArticleExtractionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightArticleExtraction
            };
            // Same three shared values as the entry above with its own image. In the icon list,
            // the two ContentAnalysis tags use separate SVG resources, ClassicArticleExtractionSvg
            // and ClassicContextRecognitionSvg.
            ContextRecognitionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightContextRecognition
            };
            // The icon list uses a separate resource, ClassicDBSvg, under action|Db|Query.
            // Restyling database actions in this theme therefore means replacing both resources.
            DbActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightDB
            };
            // The icon list stores ClassicDirectoryProcessingSvg under action|Directory|None,
            // apart from this ClassicLightDirectoriesProcessing image.
            DirectoriesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightDirectoriesProcessing
            };
            // The icon list stores ClassicFileProcessingSvg under both action|File|None and
            // action|DroidFile|None, while this setting uses the separate
            // ClassicLightFileProcessing resource.
            FilesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightFileProcessing
            };
            // The icon list has the matching tag action|ImageProcessing|None with
            // ClassicImageProcessingSvg.
            ImageProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightImageProcessing
            };
            // The icon list key is action|JsonXml|None, which uses ClassicJsonXmlSvg.
            JsonXmlActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightJsonXml
            };
            // The only icon-list tag for this group has Load as its third segment,
            // action|Profile|Load, rather than None.
            ProfileActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightProfile
            };
            // The icon list key is action|Random|None.
            RandomGenerateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightRandom
            };
            // The icon list key is action|Sms|None, with ClassicSMSSvg.
            SmsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightSMS
            };
            // The icon list key is action|TextProcessing|None.
            TextProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightTextProcessing
            };
            // The icon list spells this group VariableOperations in its tag,
            // action|VariableOperations|None, while the property name says VariableProcessing.
            VariableProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightVariableProcessing
            };
            // The last entry of the contiguous Green block. In the icon list, the tag
            // action|Spintax|WordAi uses ClassicContentGenerationSvg.
            WordAiSpintaxActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightContentGeneration
            };

            // Green with ClassicDarkAndroidPng. The icon list gives both action|AvdManager|None
            // and action|AvdManager|SettingsSubGroup the ClassicAndroidSvg image.
            AvdOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkAndroidPng
            };

            CaptchaDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightCaptchaRecognition
            };
            // Equal in every value to GetValueActionSettings, though built as its own instance.
            GetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightGetValue
            };
            RiseEventDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(140, 120, 230),
                IconImage = Resources.ClassicLightRiseEvent
            };
            // Equal value for value to SetValueActionSettings. The icon list gives
            // action|CalabashManipulation|SetValue the ClassicSetValueSvg image.
            SetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightSetValue
            };

            ImageClickDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightImageClick
            };
            // Same values as KeysActionSettings. The icon list uses ClassicKeyboardEmulationSvg
            // for both action|Emulation|KeyBoard and action|DroidEmulation|KeyPress.
            KeysDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightKeyboardEmulation
            };
            // Uses the ClassicDarkSwipePng resource, which HtmlElementSwipeActionSettings also
            // uses but with Purple instead of Red.
            SwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkSwipePng
            };
            // Shares ClassicDarkTouchPng with HtmlElementTouchActionSettings but differs from it
            // in background type and line color.
            TouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkTouchPng
            };
            // Green with ClassicLightBrowser, the image that opens and closes the Settings variant
            // list, but with a Green type instead of Gray.
            UtilsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightBrowser
            };

            // The Red group from here to PageviewSimulationActionSettings differs only by image.
            ImageClickActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightImageClick
            };
            // Its icon-list counterpart tag is action|Emulation|KeyBoard.
            KeysActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightKeyboardEmulation
            };
            // The icon list holds ClassicMouseEmulationSvg under action|Emulation|MouseClick.
            MouseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightMouseEmulation
            };
            // The icon list keys its SVG, ClassicMouseMoveEmulationSvg, as
            // action|Emulation|PageviewSimulation.
            PageviewSimulationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightMouseMoveEmulation
            };

            DirectoriesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightDirectoryFtp
            };
            // The icon list keys the FTP file SVG as action|FTPFile|Download and has a separate
            // block|FtpConnection icon that is tinted rather than left uncolored.
            FilesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightFileFtp
            };
            // The icon list has only three HTTP tags, Get, Post and Put, and its Put tag uses the
            // generic ClassicHttpSvg.
            GetActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightGet
            };
            // The icon list counterpart is action|HTTP|Post with ClassicPostSvg.
            PostActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightPost
            };
            // The icon list has no ClassicPutSvg; this setting's ClassicLightPut bitmap is its
            // only Put-specific image.
            PutActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightPut
            };
            // Delete, Head, Options, Patch and Trace have no tag in the icon list, so in this
            // theme only their ActionSettings carry their appearance.
            DeleteActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightDelete
            };
            HeadActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightHead
            };
            OptionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightOptions
            };
            PatchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightPatch
            };
            // Closes the Orange HTTP run; mail and GetProxy below reuse the same pairing.
            TraceActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightTrace
            };
            // A Blue entry placed between the Orange and Red groups. The icon list pairs
            // action|List|None with ClassicListOperationSvg and keeps a separate block|List icon.
            ListOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightListOperation
            };

            // As with SettingsActionSettings, only the variant list is set on the outer object.
            // The parentheses after ActionSettings change nothing compared with the other
            // initializers.
            AlertActionSettings = new ActionSettings()
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.ClassicLightAlertError
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.ClassicLightAlertInfo
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.ClassicLightAlertWarning
                    },
                })
            };

            // Red with ClassicLightIf. SwitchActionSettings below carries the same four values.
            IfActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightIf
            };
            // Part of the Logic group, which keeps the Red pairing. Its icon-list counterpart is
            // ClassicPauseSvg under action|Logic|Pause.
            PauseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightPause
            };
            // Red with the ClassicDarkUserActions image. The icon list tag
            // action|WebBrowser|CMD_WAITFORUSERACTION uses ClassicUserActionSvg.
            WaitForUserActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkUserActions
            };
            // Holds the same image, type, transparency and line color as IfActionSettings, as a
            // separate instance. The icon list still gives Switch its own ClassicSwitchSvg.
            SwitchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightIf
            };
            // The mail entries use the Orange pairing shared with the FTP and HTTP group.
            ReceiveActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightMailProcessing
            };
            // The icon list tag is action|Mail|Send, with ClassicMailSendProcessingSvg.
            SendActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightMailSendProcessing
            };
            // Starts a Red run that continues through ProcessStartActionSettings. The icon list
            // puts these under the OwnCode group.
            CSharpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightCSharp
            };
            // The icon list counterpart is action|OwnCode|VisualStudioProject.
            VisualStudioProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightVisualStudioProject
            };
            JavaScriptActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightJavaScript
            };
            // Uses ClassicLightJavaScript, the same image as JavaScriptActionSettings, so the two
            // entries hold equal values. The icon list has no PHP tag.
            PHPActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightJavaScript
            };
            // The icon list counterpart is action|OwnCode|LaunchProgram with
            // ClassicProcessStartSvg.
            ProcessStartActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicLightProcessStart
            };
            // Green pairing. IconsSettings holds no plugin tag, so this entry is the only
            // plugin-specific value in this theme.
            PluginActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightPlugin
            };
            // The icon list counterpart is action|Project|ProjectInProject.
            ProjectInProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightProjectInProject
            };
            // Orange, matching the FTP and HTTP pairing. The icon list tag is
            // action|ProxyChecker|GetProxy.
            GetProxyActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicLightGetProxy
            };

            AsyncCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightAsyncCaptchaRecognition
            };
            // Same image as CaptchaDroidActionSettings. The icon list tag
            // action|HTMLElement|Recognize uses ClassicCaptchaRecognitionSvg.
            CaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightCaptchaRecognition
            };
            // Uses ClassicLightDOM. The icon list's action|WebBrowser|CMD_DOM_HTML uses
            // ClassicDOMSvg.
            DataActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightDOM
            };
            // In the icon list, ClassicGetValueSvg serves both action|HTMLElement|GetAttribute and
            // the CalabashManipulation GetAttribute tag.
            GetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightGetValue
            };
            
            // The icon list counterpart is action|WebBrowser|CMD_NAVIGATE.
            NavigateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightNavigate
            };

            // The icon list counterpart is action|HTMLElement|ParsePage.
            ParsePageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightParsePage
            };
            RiseEventActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightRiseEvent
            };
            // The icon list tag action|HTMLElement|SetAttribute uses ClassicSetValueSvg, which the
            // Calabash SetValue tag shares.
            SetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightSetValue
            };
            // The icon list keys ClassicSolveRecaptcha2Svg as action|HTMLElement|SolveReCaptcha2.
            SolveReCaptcha2ActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightSolveRecaptcha2
            };
            // The icon list keys ClassicSolveHCaptchaSvg as action|HTMLElement|SolveHCaptcha.
            SolveHCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightSolveHCaptcha
            };
            // The icon list stores ClassicTabSettingsSvg under
            // action|WebBrowser|CMD_NAVIGATIONTIMEOUT, the only tag that uses that image.
            TabSettingsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicLightTabSettings
            };

            HtmlElementTouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkTouchPng
            };
            // Mirrors the touch entry above with the swipe image. Both keep Purple with the blue
            // line.
            HtmlElementSwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkSwipePng
            };
            // Blue with ClassicDarkCheckText. The icon list uses ClassicCheckText under both the
            // HTMLElement and CalabashManipulation CheckText tags.
            CheckTextActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkCheckText
            };

            // Green pairing. In the icon list, the table operation SVG sits under
            // action|Table|GetSell, separate from the block|Table icon.
            TableOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightTableOperation
            };
            // The final assignment. The icon list has block|GoogleSpreadsheet but no action tag
            // for spreadsheet operations.
            GoogleSpreadsheetOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicLightGoogleSpreadsheetOperation
            };
        }
        
        /// <summary>
        /// Get-only override whose backing field is written only in the constructor, so every read
        /// returns the same reference.
        /// </summary>
        public override SvgImage StaticBlockListImage { get; }
        
        /// <summary>
        /// Set from Resources.ClassicStaticBlockTable, which also feeds the block|Table icon entry.
        /// </summary>
        public override SvgImage StaticBlockTableImage { get; }

        /// <summary>
        /// Exposes the read-only wrapper over the 78-entry array, so Count is 78 for every instance
        /// of this theme.
        /// </summary>
        public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }

        /// <summary>
        /// Returns the container whose own appearance fields are unset; its fourteen Gray variants
        /// carry the actual styling.
        /// </summary>
        public override ActionSettings SettingsActionSettings { get; }

        public override ActionSettings TabManageActionSettings { get; }

        /// <summary>
        /// One of the entries whose line color differs from its background group's usual value.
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
        /// Returns the Green entry whose image is ClassicDarkAndroidPng.
        /// </summary>
        public override ActionSettings AvdOperationsActionSettings { get; }

        /// <summary>
        /// The Droid-suffixed properties return instances separate from their HtmlElement or
        /// non-Droid counterparts, even where every value matches.
        /// </summary>
        public override ActionSettings CaptchaDroidActionSettings { get; }

        public override ActionSettings GetValueDroidActionSettings { get; }

        public override ActionSettings RiseEventDroidActionSettings { get; }

        public override ActionSettings SetValueDroidActionSettings { get; }

        public override ActionSettings ImageClickDroidActionSettings { get; }

        public override ActionSettings KeysDroidActionSettings { get; }

        public override ActionSettings SwipeActionSettings { get; }

        public override ActionSettings TouchActionSettings { get; }

        /// <summary>
        /// Returns Green with ClassicLightBrowser, distinct from the Gray browser variants.
        /// </summary>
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

        /// <summary>
        /// Returns the container with three Red variants; its own fields stay at their defaults.
        /// </summary>
        public override ActionSettings AlertActionSettings { get; }

        public override ActionSettings IfActionSettings { get; }

        public override ActionSettings PauseActionSettings { get; }

        public override ActionSettings WaitForUserActionSettings { get; }

        /// <summary>
        /// Returns values equal to IfActionSettings.
        /// </summary>
        public override ActionSettings SwitchActionSettings { get; }

        public override ActionSettings ReceiveActionSettings { get; }

        public override ActionSettings SendActionSettings { get; }

        public override ActionSettings CSharpActionSettings { get; }

        public override ActionSettings VisualStudioProjectActionSettings { get; }

        public override ActionSettings JavaScriptActionSettings { get; }

        /// <summary>
        /// Returns values equal to JavaScriptActionSettings.
        /// </summary>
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

        /// <summary>
        /// Returns Purple with the touch image shared with TouchActionSettings.
        /// </summary>
        public override ActionSettings HtmlElementTouchActionSettings { get; }

        public override ActionSettings HtmlElementSwipeActionSettings { get; }

        public override ActionSettings CheckTextActionSettings { get; }

        public override ActionSettings TableOperationsActionSettings { get; }

        /// <summary>
        /// The last override. Like every other one here, it is null only if read before the
        /// constructor body has assigned it.
        /// </summary>
        public override ActionSettings GoogleSpreadsheetOperationsActionSettings { get; }
    }
}
