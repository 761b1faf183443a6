/*
 * Builds a fixed dark variant of the classic diagram theme: the constructor fills every overridden
 * get-only property from the project's Resources class and Color.FromArgb, and those properties
 * cannot be reassigned after construction. It fills two kinds of data. IconsSettings pairs
 * pipe-separated search tags such as action|Db|Query or block|List with SVG icons. The
 * ActionSettings properties give each action kind a background colour type, a line colour, a
 * transparent icon background and a dark icon image. Settings and Alert differ: they carry a list
 * of variants in AdditionalActionSettings instead of their own colours.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using ThemeManager.Properties;

namespace ThemeManager.DiagramThemes
{
    /// <summary>
    /// Every member is a get-only auto-property override, so values can be assigned only inside the
    /// constructor below; a different icon or colour for one action kind has to be changed there.
    /// Being internal, the theme can only be created from inside its own assembly.
    /// </summary>
    internal class EATClassicDarkTheme : AEachActionsDarkTheme
    {
        /// <summary>
        /// Set to Resources.ClassicStaticBlockList, the same resource that the search list pairs
        /// with the tag block|List, so the static list block and its search entry use one image.
        /// </summary>
        public override DevExpress.Utils.Svg.SvgImage StaticBlockListImage { get; }
        /// <summary>
        /// Set to Resources.ClassicStaticBlockTable, which the search list also uses for
        /// block|Table; changing one assignment without the other makes the diagram block and its
        /// search icon differ.
        /// </summary>
        public override DevExpress.Utils.Svg.SvgImage StaticBlockTableImage { get; }
        /// <summary>
        /// Wraps a new array that nothing else references in a ReadOnlyCollection, so callers
        /// cannot add, remove or replace entries. Each tag is either action|group|subtype or
        /// block|name, sometimes followed by |None; every tag in the list is distinct.
        /// </summary>
        public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }
        #region Action Settings
        // BrowserGroup icons
        public override ActionSettings SettingsActionSettings { get; }

        /// <summary>
        /// Its search counterpart is the tag action|WebBrowser|WB_TAB_NONE with
        /// ClassicTabControlSvg; the two are written separately, so one can change without the
        /// other.
        /// </summary>
        public override ActionSettings TabManageActionSettings { get; }
        /// <summary>
        /// Its search counterpart is action|WebBrowser|WB_COOKIES_NONE with
        /// ClassicBrowserCookiesSvg.
        /// </summary>
        public override ActionSettings CookiesActionSettings { get; }
        /// <summary>
        /// Its search counterpart is action|WebBrowser|WB_EXTENSIONS_NONE with
        /// ClassicBrowserExtensionsSvg.
        /// </summary>
        public override ActionSettings ExtensionsActionSettings { get; }
        /// <summary>
        /// The search entry action|ZbIntegration|ZB_INTEGRATION_NONE uses
        /// ClassicZbIntegrationSvg16, the only resource in that list whose name ends in 16. Its
        /// group part is ZbIntegration, not WebBrowser like the browser tags around it.
        /// </summary>
        public override ActionSettings ZbIntegrationActionSettings { get; }
        /// <summary>
        /// Declared with the browser properties, yet its search tag sits in the ContentAnalysis
        /// group: action|ContentAnalysis|ArticleExtraction with ClassicArticleExtractionSvg.
        /// </summary>
        public override ActionSettings ArticleExtractionActionSettings { get; }
        /// <summary>
        /// Shares the ContentAnalysis search group with ArticleExtraction; only the third tag part,
        /// ContextRecognition, separates the two entries.
        /// </summary>
        public override ActionSettings ContextRecognitionActionSettings { get; }

        // Datagroup icons
        public override ActionSettings DbActionSettings { get; }
        /// <summary>
        /// The matching search tag is action|Directory|None, with the singular group name, while
        /// the property says Directories; the two lists are keyed independently.
        /// </summary>
        public override ActionSettings DirectoriesActionSettings { get; }
        /// <summary>
        /// The search list gives ClassicFileProcessingSvg to both action|File|None and
        /// action|DroidFile|None, so browser-side and droid file actions search with one icon.
        /// </summary>
        public override ActionSettings FilesActionSettings { get; }
        /// <summary>
        /// Search counterpart action|ImageProcessing|None with ClassicImageProcessingSvg; this is
        /// unrelated to the Red ImageClick emulation entries further down.
        /// </summary>
        public override ActionSettings ImageProcessingActionSettings { get; }
        /// <summary>
        /// Search tag action|JsonXml|None; like File, Sms, Random, TextProcessing and
        /// VariableOperations, its third part is None.
        /// </summary>
        public override ActionSettings JsonXmlActionSettings { get; }
        /// <summary>
        /// Its search tag is action|Profile|Load, one of the few data tags whose third part names a
        /// subtype instead of None.
        /// </summary>
        public override ActionSettings ProfileActionSettings { get; }
        /// <summary>
        /// The search group is Random, not RandomGenerate as in this property's name; the tag is
        /// action|Random|None with ClassicRandomSvg.
        /// </summary>
        public override ActionSettings RandomGenerateActionSettings { get; }
        /// <summary>
        /// Search counterpart action|Sms|None with ClassicSMSSvg.
        /// </summary>
        public override ActionSettings SmsActionSettings { get; }
        /// <summary>
        /// Search counterpart action|TextProcessing|None with ClassicTextProcessingSvg.
        /// </summary>
        public override ActionSettings TextProcessingActionSettings { get; }
        /// <summary>
        /// The property says VariableProcessing, but the search tag is
        /// action|VariableOperations|None; renaming one does not rename the other.
        /// </summary>
        public override ActionSettings VariableProcessingActionSettings { get; }
        /// <summary>
        /// The matching search entry is action|Spintax|WordAi with ClassicContentGenerationSvg:
        /// Spintax is the group and WordAi the third part, the reverse of the property's name
        /// order.
        /// </summary>
        public override ActionSettings WordAiSpintaxActionSettings { get; }

        //BrowserDroid Icons
        public override ActionSettings AvdOperationsActionSettings { get; }

        /// <summary>
        /// No search tag names a droid captcha; the droid tags in IconsSettings cover the
        /// AvdManager, DroidUtils, CalabashManipulation, DroidEmulation and DroidFile groups.
        /// </summary>
        public override ActionSettings CaptchaDroidActionSettings { get; }
        /// <summary>
        /// The search list gives ClassicGetValueSvg to both CalabashManipulation|GetAttribute and
        /// HTMLElement|GetAttribute, matching how this property mirrors GetValueActionSettings.
        /// </summary>
        public override ActionSettings GetValueDroidActionSettings { get; }
        /// <summary>
        /// The search tag action|CalabashManipulation|RiseEvent shares ClassicRiseEventSvg with
        /// HTMLElement|RiseEvent.
        /// </summary>
        public override ActionSettings RiseEventDroidActionSettings { get; }
        /// <summary>
        /// The search list ties ClassicSetValueSvg to CalabashManipulation|SetValue and to
        /// HTMLElement|SetAttribute; the third parts differ even though the icon is the same.
        /// </summary>
        public override ActionSettings SetValueDroidActionSettings { get; }

        //Emulation Droid
        public override ActionSettings ImageClickDroidActionSettings { get; }

        /// <summary>
        /// The search tag action|DroidEmulation|KeyPress uses ClassicKeyboardEmulationSvg, the same
        /// icon as the browser-side action|Emulation|KeyBoard.
        /// </summary>
        public override ActionSettings KeysDroidActionSettings { get; }
        /// <summary>
        /// The search tag action|DroidEmulation|Swipe shares ClassicSwipeSvg with
        /// action|HTMLElement|SwipeEvent.
        /// </summary>
        public override ActionSettings SwipeActionSettings { get; }
        /// <summary>
        /// The search tag action|DroidEmulation|Touch shares ClassicTouchSvg with
        /// action|HTMLElement|TouchEvent.
        /// </summary>
        public override ActionSettings TouchActionSettings { get; }
        /// <summary>
        /// In the search list, action|DroidUtils|None maps to ClassicBrowserSvg, while
        /// action|DroidUtils|AppsSubGroup maps to ClassicAndroidSvg, the icon that both AvdManager
        /// tags also use.
        /// </summary>
        public override ActionSettings UtilsActionSettings { get; }

        // Emulation Browser
        public override ActionSettings ImageClickActionSettings { get; }

        /// <summary>
        /// The search tag for browser keyboard emulation is action|Emulation|KeyBoard, spelt with a
        /// capital B as written there.
        /// </summary>
        public override ActionSettings KeysActionSettings { get; }
        /// <summary>
        /// Search counterpart action|Emulation|MouseClick with ClassicMouseEmulationSvg.
        /// </summary>
        public override ActionSettings MouseActionSettings { get; }
        /// <summary>
        /// The search list pairs action|Emulation|PageviewSimulation with
        /// ClassicMouseMoveEmulationSvg, matching the mouse-move image assigned to this property.
        /// </summary>
        public override ActionSettings PageviewSimulationActionSettings { get; }

        // FTP group icons
        public override ActionSettings DirectoriesFtpActionSettings { get; }
        /// <summary>
        /// The FTP search tags are FTPFile|Download and FTPDirectory|Download. The FTP connection
        /// block is one of five search entries built from a Default resource tinted with IconColor
        /// (130, 130, 140).
        /// </summary>
        public override ActionSettings FilesFtpActionSettings { get; }

        // HTTP group icons
        public override ActionSettings GetActionSettings { get; }
        /// <summary>
        /// Search counterpart action|HTTP|Post with ClassicPostSvg.
        /// </summary>
        public override ActionSettings PostActionSettings { get; }
        /// <summary>
        /// The search tag action|HTTP|Put uses ClassicHttpSvg, not a Put-named resource, while this
        /// property uses ClassicDarkPut.
        /// </summary>
        public override ActionSettings PutActionSettings { get; }
        /// <summary>
        /// Only Get, Post and Put have HTTP tags in IconsSettings. Delete, Head, Options, Patch and
        /// Trace appear only as ActionSettings here.
        /// </summary>
        public override ActionSettings DeleteActionSettings { get; }
        /// <summary>
        /// Like Delete, HEAD has no search entry, so ClassicDarkHead is its only themed image in
        /// this class.
        /// </summary>
        public override ActionSettings HeadActionSettings { get; }
        public override ActionSettings OptionsActionSettings { get; }
        public override ActionSettings PatchActionSettings { get; }
        public override ActionSettings TraceActionSettings { get; }

        // ListProcessing group icons
        public override ActionSettings ListOperationsActionSettings { get; }

        // Logic group icons
        public override ActionSettings AlertActionSettings { get; }
        /// <summary>
        /// Search counterpart action|Logic|If with ClassicIfSvg.
        /// </summary>
        public override ActionSettings IfActionSettings { get; }
        /// <summary>
        /// Search counterpart action|Logic|Pause with ClassicPauseSvg.
        /// </summary>
        public override ActionSettings PauseActionSettings { get; }
        /// <summary>
        /// The search tag for waiting on the user sits in the WebBrowser group,
        /// action|WebBrowser|CMD_WAITFORUSERACTION, not in Logic with the other properties of this
        /// region.
        /// </summary>
        public override ActionSettings WaitForUserActionSettings { get; }
        /// <summary>
        /// The search list gives Switch its own ClassicSwitchSvg under action|Logic|Switch,
        /// although its ActionSettings reuses the If image.
        /// </summary>
        public override ActionSettings SwitchActionSettings { get; }

        // Mail group icons
        public override ActionSettings ReceiveActionSettings { get; }
        /// <summary>
        /// The search list pairs action|Mail|Send with ClassicMailSendProcessingSvg and
        /// action|Mail|Receive with ClassicMailProcessingSvg.
        /// </summary>
        public override ActionSettings SendActionSettings { get; }

        // OwnCode icons
        public override ActionSettings CSharpActionSettings { get; }
        /// <summary>
        /// Search counterpart action|OwnCode|VisualStudioProject with
        /// ClassicVisualStudioProjectSvg.
        /// </summary>
        public override ActionSettings VisualStudioProjectActionSettings { get; }
        /// <summary>
        /// Search counterpart action|OwnCode|JavaScript with ClassicJavaScriptSvg.
        /// </summary>
        public override ActionSettings JavaScriptActionSettings { get; }
        /// <summary>
        /// IconsSettings has no OwnCode|PHP tag; the OwnCode search tags are JavaScript,
        /// LaunchProgram, CSharp and VisualStudioProject.
        /// </summary>
        public override ActionSettings PHPActionSettings { get; }
        /// <summary>
        /// The search tag is action|OwnCode|LaunchProgram, a different word from the property's
        /// ProcessStart, with ClassicProcessStartSvg.
        /// </summary>
        public override ActionSettings ProcessStartActionSettings { get; }
        /// <summary>
        /// No search tag mentions plugins; this ActionSettings is the only themed value for them
        /// here.
        /// </summary>
        public override ActionSettings PluginActionSettings { get; }

        // Project icons
        public override ActionSettings ProjectInProjectActionSettings { get; }

        // ProxyChecker group icons
        public override ActionSettings GetProxyActionSettings { get; }

        // RiseEvent group icons
        public override ActionSettings AsyncCaptchaActionSettings { get; }
        /// <summary>
        /// The search list ties action|HTMLElement|Recognize to ClassicCaptchaRecognitionSvg; the
        /// async captcha property declared just above has no search tag of its own.
        /// </summary>
        public override ActionSettings CaptchaActionSettings { get; }
        /// <summary>
        /// Search counterpart action|WebBrowser|CMD_DOM_HTML with ClassicDOMSvg, in the WebBrowser
        /// group rather than HTMLElement.
        /// </summary>
        public override ActionSettings DataActionSettings { get; }
        /// <summary>
        /// Search counterpart action|HTMLElement|GetAttribute with ClassicGetValueSvg.
        /// </summary>
        public override ActionSettings GetValueActionSettings { get; }
        /// <summary>
        /// Search counterpart action|WebBrowser|CMD_NAVIGATE with ClassicNavigateSvg.
        /// </summary>
        public override ActionSettings NavigateActionSettings { get; }
        /// <summary>
        /// Search counterpart action|HTMLElement|ParsePage with ClassicParsePageSvg.
        /// </summary>
        public override ActionSettings ParsePageActionSettings { get; }
        /// <summary>
        /// Search counterpart action|HTMLElement|RiseEvent with ClassicRiseEventSvg.
        /// </summary>
        public override ActionSettings RiseEventActionSettings { get; }
        /// <summary>
        /// Search counterpart action|HTMLElement|SetAttribute, so the search list says SetAttribute
        /// where the property says SetValue.
        /// </summary>
        public override ActionSettings SetValueActionSettings { get; }
        /// <summary>
        /// Search counterpart action|HTMLElement|SolveReCaptcha2 with ClassicSolveRecaptcha2Svg.
        /// </summary>
        public override ActionSettings SolveReCaptcha2ActionSettings { get; }
        /// <summary>
        /// Search counterpart action|HTMLElement|SolveHCaptcha with ClassicSolveHCaptchaSvg.
        /// </summary>
        public override ActionSettings SolveHCaptchaActionSettings { get; }
        /// <summary>
        /// The search list pairs action|WebBrowser|CMD_NAVIGATIONTIMEOUT with
        /// ClassicTabSettingsSvg, so the tag text and the property name do not share a word.
        /// </summary>
        public override ActionSettings TabSettingsActionSettings { get; }

        // Html HTMLElementGroup icons
        public override ActionSettings HtmlElementTouchActionSettings { get; }

        /// <summary>
        /// Search counterpart action|HTMLElement|SwipeEvent; the touch twin declared just above
        /// matches action|HTMLElement|TouchEvent.
        /// </summary>
        public override ActionSettings HtmlElementSwipeActionSettings { get; }

        // Text HTMLElementGroup icons
        public override ActionSettings CheckTextActionSettings { get; }

        // Table group icons
        public override ActionSettings TableOperationsActionSettings { get; }
        /// <summary>
        /// The search list has only block|GoogleSpreadsheet with
        /// ClassicStaticBlockGoogleSpreadsheet, and no action tag for spreadsheet operations.
        /// </summary>
        public override ActionSettings GoogleSpreadsheetOperationsActionSettings { get; }
        #endregion

        /// <summary>
        /// Fills the overrides in region order: static block images, then search icons, then
        /// ActionSettings group by group. No assignment reads another property, so reordering steps
        /// changes nothing. Every ActionSettings and SvgIconSettings is a fresh object, so two
        /// properties with equal values are still separate instances.
        /// </summary>
        public EATClassicDarkTheme()
        {
            //static blocks
            StaticBlockListImage = Resources.ClassicStaticBlockList;
            // Both static block images come straight from Resources; the search entries for
            // block|List and block|Table name the same two resources.
            StaticBlockTableImage = Resources.ClassicStaticBlockTable;


            //Иконки для поиска
            #region IconsSettings
            IconsSettings = new ReadOnlyCollection<SvgIconSettings>(new[]
            {
                new SvgIconSettings
                {
                    // For action tags the three parts are kind, group and subtype, here Profile
                    // and Load; block tags give kind and name, at times with |None. UseColorForSvg
                    // is false for the Classic resources and for the BotUI block. It is true only
                    // where IconColor (130, 130, 140) is also set, on five Default blocks:
                    // FtpConnection, Protection, InputSettings, GACReferences and OwnCodeUsings.
                    TagForSearch = "action|Profile|Load",
                    SvgIcon = Resources.ClassicProfileSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|File|None",
                    SvgIcon = Resources.ClassicFileProcessingSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Sms|None",
                    SvgIcon = Resources.ClassicSMSSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Directory|None",
                    SvgIcon = Resources.ClassicDirectoryProcessingSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Db|Query",
                    SvgIcon = Resources.ClassicDBSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Random|None",
                    SvgIcon = Resources.ClassicRandomSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|TextProcessing|None",
                    SvgIcon = Resources.ClassicTextProcessingSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|JsonXml|None",
                    SvgIcon = Resources.ClassicJsonXmlSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ImageProcessing|None",
                    SvgIcon = Resources.ClassicImageProcessingSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|VariableOperations|None",
                    SvgIcon = Resources.ClassicVariableProcessingSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Spintax|WordAi",
                    SvgIcon = Resources.ClassicContentGenerationSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ContentAnalysis|ArticleExtraction",
                    SvgIcon = Resources.ClassicArticleExtractionSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ContentAnalysis|ContextRecognition",
                    SvgIcon = Resources.ClassicContextRecognitionSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|List|None",
                    SvgIcon = Resources.ClassicListOperationSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|List",
                    SvgIcon = Resources.ClassicStaticBlockList,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Table|GetSell",
                    SvgIcon = Resources.ClassicTableOperationSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|Table",
                    SvgIcon = Resources.ClassicStaticBlockTable,
                    UseColorForSvg = false
                },

                new SvgIconSettings
                {
                    TagForSearch = "block|GoogleSpreadsheet",
                    SvgIcon = Resources.ClassicStaticBlockGoogleSpreadsheet,
                    UseColorForSvg = false
                },

                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE",
                    SvgIcon = Resources.ClassicBrowserSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_TAB_NONE",
                    SvgIcon = Resources.ClassicTabControlSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_COOKIES_NONE",
                    SvgIcon = Resources.ClassicBrowserCookiesSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE",
                    SvgIcon = Resources.ClassicBrowserExtensionsSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE",
                    SvgIcon = Resources.ClassicZbIntegrationSvg16,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATE",
                    SvgIcon = Resources.ClassicNavigateSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_DOM_HTML",
                    SvgIcon = Resources.ClassicDOMSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SetAttribute",
                    SvgIcon = Resources.ClassicSetValueSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|GetAttribute",
                    SvgIcon = Resources.ClassicGetValueSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|RiseEvent",
                    SvgIcon = Resources.ClassicRiseEventSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|Recognize",
                    SvgIcon = Resources.ClassicCaptchaRecognitionSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SolveReCaptcha2",
                    SvgIcon = Resources.ClassicSolveRecaptcha2Svg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SolveHCaptcha",
                    SvgIcon = Resources.ClassicSolveHCaptchaSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT",
                    SvgIcon = Resources.ClassicTabSettingsSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|ParsePage",
                    SvgIcon = Resources.ClassicParsePageSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|TouchEvent",
                    SvgIcon = Resources.ClassicTouchSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|SwipeEvent",
                    SvgIcon = Resources.ClassicSwipeSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTMLElement|CheckText",
                    SvgIcon = Resources.ClassicCheckText,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|If",
                    SvgIcon = Resources.ClassicIfSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Switch",
                    SvgIcon = Resources.ClassicSwitchSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Alert",
                    SvgIcon = Resources.ClassicAlertInfoSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Logic|Pause",
                    SvgIcon = Resources.ClassicPauseSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION",
                    SvgIcon = Resources.ClassicUserActionSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|BadEnd",
                    SvgIcon = Resources.ClassicBadEndSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|GoodEnd",
                    SvgIcon = Resources.ClassicGoodEndSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Mail|Receive",
                    SvgIcon = Resources.ClassicMailProcessingSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Mail|Send",
                    SvgIcon = Resources.ClassicMailSendProcessingSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|MouseClick",
                    SvgIcon = Resources.ClassicMouseEmulationSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|KeyBoard",
                    SvgIcon = Resources.ClassicKeyboardEmulationSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Emulation|PageviewSimulation",
                    SvgIcon = Resources.ClassicMouseMoveEmulationSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|ProxyChecker|GetProxy",
                    SvgIcon = Resources.ClassicGetProxySvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Get",
                    SvgIcon = Resources.ClassicGetSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Post",
                    SvgIcon = Resources.ClassicPostSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|HTTP|Put",
                    SvgIcon = Resources.ClassicHttpSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|FTPFile|Download",
                    SvgIcon = Resources.ClassicFileFtpSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|FTPDirectory|Download",
                    SvgIcon = Resources.ClassicDirectoryFtpSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|FtpConnection",
                    SvgIcon = Resources.DefaultStaticBlockFtpConnection,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|Project|ProjectInProject",
                    SvgIcon = Resources.ClassicProjectInProjectSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|StickyNote",
                    SvgIcon = Resources.ClassicNoteSvg,
                    UseColorForSvg = false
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
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|InputSettings|None",
                    SvgIcon = Resources.DefaultStaticBlockInputSettings,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|JavaScript",
                    SvgIcon = Resources.ClassicJavaScriptSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|LaunchProgram",
                    SvgIcon = Resources.ClassicProcessStartSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|CSharp",
                    SvgIcon = Resources.ClassicCSharpSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|OwnCode|VisualStudioProject",
                    SvgIcon = Resources.ClassicVisualStudioProjectSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|GACReferences|None",
                    SvgIcon = Resources.DefaultStaticBlockGACReferences,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "block|OwnCodeUsings|None",
                    SvgIcon = Resources.DefaultStaticBlockOwnCodeUsing,
                    IconColor = Color.FromArgb(130, 130, 140),
                    UseColorForSvg = true
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|AvdManager|None",
                    SvgIcon = Resources.ClassicAndroidSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|AvdManager|SettingsSubGroup",
                    SvgIcon = Resources.ClassicAndroidSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidUtils|None",
                    SvgIcon = Resources.ClassicBrowserSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidUtils|AppsSubGroup",
                    SvgIcon = Resources.ClassicAndroidSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|GetAttribute",
                    SvgIcon = Resources.ClassicGetValueSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|CheckText",
                    SvgIcon = Resources.ClassicCheckText,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|SetValue",
                    SvgIcon = Resources.ClassicSetValueSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|CalabashManipulation|RiseEvent",
                    SvgIcon = Resources.ClassicRiseEventSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|Touch",
                    SvgIcon = Resources.ClassicTouchSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|Swipe",
                    SvgIcon = Resources.ClassicSwipeSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidEmulation|KeyPress",
                    SvgIcon = Resources.ClassicKeyboardEmulationSvg,
                    UseColorForSvg = false
                },
                new SvgIconSettings
                {
                    TagForSearch = "action|DroidFile|None",
                    SvgIcon = Resources.ClassicFileProcessingSvg,
                    UseColorForSvg = false
                },
            });
            #endregion
            //для замен на цветные иконки:
            #region ActionSettings

            #region BrowserGroup

            SettingsActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // All fourteen Settings variants use Gray, a transparent icon background
                        // and line (130, 140, 160), and differ only by image. The outer
                        // SettingsActionSettings sets only AdditionalActionSettings, so its own
                        // colour, line and image keep whatever ActionSettings holds when unset.
                        // ReadOnlyCollection keeps array order, so inserting a variant shifts the
                        // position of every later one.
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowser
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserAdv
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserAudioContext
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserClearCash
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserClearCookie
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserGeo
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserImage
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserMedia
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserNotification
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserCertificate
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserSetProxy
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserStartInstance
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowserTimezone
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Gray,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(130, 140, 160),
                        IconImage = Resources.ClassicDarkBrowser
                    }
                })
            };

            // Blue with line (70, 140, 220), the pair that most Blue entries in this class use.
            // Color.FromArgb with three arguments gives a fully opaque colour, so no line here is
            // translucent.
            TabManageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkTabControl
            };
            // Orange, but with line (230, 150, 50), whereas the FTP, HTTP, mail and proxy entries
            // pair Orange with (240, 125, 30). Line colours are written per entry, not derived
            // from ActionBackgroundColorType.
            CookiesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 150, 50),
                IconImage = Resources.ClassicDarkBrowserCookies
            };
            // Blue with its own line shade (20, 145, 255) instead of the common (70, 140, 220).
            ExtensionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(20, 145, 255),
                IconImage = Resources.ClassicDarkBrowserExtensions
            };
            // Blue with line (0, 160, 255), a third Blue shade in this class, next to (70, 140,
            // 220) and (20, 145, 255).
            ZbIntegrationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(0, 160, 255),
                IconImage = Resources.ClassicDarkZbIntegration
            };
            // Although in the BrowserGroup region, it takes the Green type and (40, 180, 140) line
            // that the DataGroup region uses.
            ArticleExtractionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkArticleExtraction
            };
            // Identical to ArticleExtractionActionSettings except for the image,
            // ClassicDarkContextRecognition.
            ContextRecognitionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkContextRecognition
            };

            #endregion

            #region DataGroup

            // Every entry in the DataGroup region is Green with line (40, 180, 140) and differs
            // only by image, so recolouring the group means editing each of its eleven entries.
            DbActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkDB
            };
            // Image ClassicDarkDirectoriesProcessing.
            DirectoriesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkDirectoriesProcessing
            };
            // Image ClassicDarkFileProcessing; the droid file actions have no ActionSettings of
            // their own in this class.
            FilesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkFileProcessing
            };
            ImageProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkImageProcessing
            };
            JsonXmlActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkJsonXml
            };
            // Image ClassicDarkProfile.
            ProfileActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkProfile
            };
            RandomGenerateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkRandom
            };
            SmsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkSMS
            };
            TextProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkTextProcessing
            };
            // Image ClassicDarkVariableProcessing.
            VariableProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkVariableProcessing
            };
            // Image ClassicDarkContentGeneration, although the property name refers to spintax.
            WordAiSpintaxActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkContentGeneration
            };

            #endregion

            #region Droid

            // Green with the data line colour and the ClassicDarkAndroidPng image, one of three
            // images in this class whose resource name ends in Png, with ClassicDarkSwipePng and
            // ClassicDarkTouchPng.
            AvdOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkAndroidPng
            };
            // Same Blue, (70, 140, 220) and ClassicDarkCaptchaRecognition as
            // CaptchaActionSettings, but a separate object, so either can be changed alone.
            CaptchaDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkCaptchaRecognition
            };
            // Value for value the same as GetValueActionSettings.
            GetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkGetValue
            };
            // Purple with line (140, 120, 230), the only entry using that line, whereas
            // RiseEventActionSettings pairs Purple with (70, 140, 220); the two rise-event entries
            // share only type and image.
            RiseEventDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(140, 120, 230),
                IconImage = Resources.ClassicDarkRiseEvent
            };
            // Value for value the same as SetValueActionSettings.
            SetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkSetValue
            };

            //emulation
            ImageClickDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkImageClick
            };
            // Same Red, (230, 90, 90) and ClassicDarkKeyboardEmulation as the browser-side
            // KeysActionSettings.
            KeysDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkKeyboardEmulation
            };
            // Red with ClassicDarkSwipePng; HtmlElementSwipeActionSettings uses the same image but
            // the Purple type, so swipe nodes differ by colour depending on which property is
            // used.
            SwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkSwipePng
            };
            // Red with ClassicDarkTouchPng; HtmlElementTouchActionSettings shares the image but is
            // Purple.
            TouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkTouchPng
            };
            // Green with ClassicDarkBrowser, the same image used by Settings variants, instead of
            // an Android image.
            UtilsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkBrowser
            };


            // Matches ImageClickDroidActionSettings value for value; all four browser emulation
            // entries from here to PageviewSimulation are Red with (230, 90, 90).
            ImageClickActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkImageClick
            };
            // Red keyboard entry with the same image as KeysDroidActionSettings.
            KeysActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkKeyboardEmulation
            };
            // Image ClassicDarkMouseEmulation.
            MouseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkMouseEmulation
            };
            // Image ClassicDarkMouseMoveEmulation, the same picture family as the pageview search
            // icon.
            PageviewSimulationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkMouseMoveEmulation
            };

            #endregion

            #region Ftp

            // Orange with (240, 125, 30), shared by both FTP entries, every HTTP method, both mail
            // entries and GetProxy.
            DirectoriesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkDirectoryFtp
            };
            // Differs from DirectoriesFtpActionSettings only by image, ClassicDarkFileFtp.
            FilesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkFileFtp
            };

            #endregion

            #region Http

            // The eight HTTP entries from here to TraceActionSettings all use Orange and (240,
            // 125, 30) and differ only by image.
            GetActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkGet
            };
            PostActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkPost
            };
            // Image ClassicDarkPut.
            PutActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkPut
            };
            // Image ClassicDarkDelete.
            DeleteActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkDelete
            };
            HeadActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkHead
            };
            // Image ClassicDarkOptions.
            OptionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkOptions
            };
            // Image ClassicDarkPatch.
            PatchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkPatch
            };
            // Image ClassicDarkTrace.
            TraceActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkTrace
            };

            #endregion


            // Blue with (70, 140, 220). The search list has both action|List|None and block|List,
            // the latter reusing the static list block image.
            ListOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkListOperation
            };


            #region Logic

            // Like Settings, the outer object sets only AdditionalActionSettings, holding three
            // Red variants; the search list shows a single ClassicAlertInfoSvg for
            // action|Logic|Alert.
            AlertActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // The variants come in the order Error, Info, Warning, and that order is
                        // kept by the ReadOnlyCollection; all three share Red and (230, 90, 90).
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.ClassicDarkAlertError
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.ClassicDarkAlertInfo
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundIsTransparent = true,
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.ClassicDarkAlertWarning
                    }
                })
            };
            // Red with (230, 90, 90), the pair used by every Logic entry and by the OwnCode
            // entries other than Plugin.
            IfActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkIf
            };
            // Image ClassicDarkPause.
            PauseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkPause
            };
            // Image ClassicDarkUserActions.
            WaitForUserActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkUserActions
            };
            // Reuses ClassicDarkIf, so Switch and If get identical ActionSettings values while
            // remaining separate objects.
            SwitchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkIf
            };

            #endregion

            #region MailGroup

            // Orange with (240, 125, 30); Receive and Send differ only by image.
            ReceiveActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkMailProcessing
            };
            SendActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkMailSendProcessing
            };

            #endregion

            #region OwnCode

            // Red with (230, 90, 90) and ClassicDarkCSharp.
            CSharpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkCSharp
            };
            // Red with ClassicDarkVisualStudioProject.
            VisualStudioProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkVisualStudioProject
            };
            // Red with ClassicDarkJavaScript.
            JavaScriptActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkJavaScript
            };
            // Reuses ClassicDarkJavaScript, so PHP and JavaScript entries carry identical values.
            PHPActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkJavaScript
            };
            // Red with ClassicDarkProcessStart.
            ProcessStartActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.ClassicDarkProcessStart
            };
            // The only entry in the OwnCode region with Green and (40, 180, 140) instead of Red.
            PluginActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkPlugin
            };

            #endregion

            #region Project

            // Green with the data line colour; the search list pairs
            // action|Project|ProjectInProject with ClassicProjectInProjectSvg.
            ProjectInProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkProjectInProject
            };

            #endregion


            // Orange with (240, 125, 30); the search tag is action|ProxyChecker|GetProxy with
            // ClassicGetProxySvg.
            GetProxyActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.ClassicDarkGetProxy
            };


            #region RiseEventGroup

            // Blue with ClassicDarkAsyncCaptchaRecognition, an image used by no other entry.
            AsyncCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkAsyncCaptchaRecognition
            };
            // Blue with ClassicDarkCaptchaRecognition, shared with CaptchaDroidActionSettings.
            CaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkCaptchaRecognition
            };
            // Blue with ClassicDarkDOM.
            DataActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkDOM
            };
            // Blue with ClassicDarkGetValue.
            GetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkGetValue
            };
            // Blue with ClassicDarkNavigate.
            NavigateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkNavigate
            };
            // Blue with ClassicDarkParsePage.
            ParsePageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkParsePage
            };
            // Purple type with line (70, 140, 220), the blue line most Blue entries use, not the
            // (140, 120, 230) of its droid twin.
            RiseEventActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkRiseEvent
            };
            // Blue with ClassicDarkSetValue.
            SetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkSetValue
            };
            // Blue with ClassicDarkSolveRecaptcha2.
            SolveReCaptcha2ActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkSolveRecaptcha2
            };
            // Blue with ClassicDarkSolveHCaptcha.
            SolveHCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkSolveHCaptcha
            };
            // Blue with ClassicDarkTabSettings.
            TabSettingsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkTabSettings
            };

            #endregion

            // Purple with line (70, 140, 220) and ClassicDarkTouchPng; the droid
            // TouchActionSettings has the same image but is Red.
            HtmlElementTouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkTouchPng
            };
            // Purple with line (70, 140, 220) and ClassicDarkSwipePng; the droid
            // SwipeActionSettings is Red with the same image.
            HtmlElementSwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkSwipePng
            };


            // Blue with ClassicDarkCheckText. In the search list, HTMLElement|CheckText and
            // CalabashManipulation|CheckText share ClassicCheckText, a resource named without the
            // Svg suffix.
            CheckTextActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.ClassicDarkCheckText
            };


            // Green with (40, 180, 140). The search list has action|Table|GetSell and block|Table,
            // the latter reusing the static table block image.
            TableOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkTableOperation
            };
            // Green with (40, 180, 140) and ClassicDarkGoogleSpreadsheetOperation, the last
            // override filled by the constructor.
            GoogleSpreadsheetOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.ClassicDarkGoogleSpreadsheetOperation
            };

            #endregion
        }
    }
}
