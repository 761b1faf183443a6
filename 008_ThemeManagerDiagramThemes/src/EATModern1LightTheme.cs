/*
 * Builds a fixed light diagram theme with two parts: a table that maps search tags to SVG icons,
 * and one icon-and-color bundle for each action kind the base theme exposes. All of the work
 * happens in the constructor. It fills a local list of SvgIconSettings, freezes that list into
 * IconsSettings, and then assigns every overridden ActionSettings property. Nothing changes after
 * construction, because each overridden property is get-only and set once. To add a new action
 * look, add a tag entry to the list, an ActionSettings assignment, or both; a new property also
 * needs an overridable member in the base class.
 */
#region

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using ThemeManager.Properties;

#endregion

namespace ThemeManager.DiagramThemes
{
    /// <summary>
    /// Every value the base class asks for is produced in the constructor, so an instance is fully
    /// populated as soon as it exists. Later reads of any property return the same objects each
    /// time. Internal visibility keeps construction inside this assembly.
    /// </summary>
    internal class EATModern1LightTheme : AEachActionsLightTheme
    {
        #region Constructor

        // конструктор
        public EATModern1LightTheme()
        {
            // Collects the icon mappings in the order of the Add calls. The list is local and is
            // handed to a ReadOnlyCollection at the end, so no writable reference to it remains
            // once the constructor returns. The regions only group source lines for reading; the
            // TagForSearch string, not the region an entry sits in, is what identifies the entry.
            var icons = new List<SvgIconSettings>();

            #region Action

            // TagForSearch is a pipe-separated key made of a kind ("action" or "block"), a group
            // name and, for most entries, a third segment that names a specific action or reads
            // None. Here the group is Profile and the action is Load. Color.FromArgb with three
            // arguments builds an opaque color, so (40, 180, 140) gives A=255, R=40, G=180, B=140.
            // Each component must lie in 0..255, or the call throws ArgumentException and the
            // whole constructor aborts.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Profile|Load",
                SvgIcon = Resources.Modern2ProfileSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            // A group-level entry puts None in the third segment, as File does here. This keeps
            // the same three-part shape as specific actions such as Profile|Load.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|File|None",
                SvgIcon = Resources.Modern2FileProcessingSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            // Same form as its neighbours, with two assignments on one line; the layout of an
            // object initializer has no effect on the object it builds.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Sms|None",
                SvgIcon = Resources.Modern2SMSSvg, IconColor = Color.FromArgb(40, 180, 140)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Directory|None",
                SvgIcon = Resources.Modern2DirectoryProcessingSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            // The third segment is Query rather than None, so this key differs from the None-style
            // group tags around it; no "action|Db|None" entry exists in this list.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Db|Query",
                SvgIcon = Resources.Modern2DBSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            // The Random, TextProcessing, JsonXml, ImageProcessing and VariableOperations entries
            // all end in None and share the action green. The tag says VariableOperations, while
            // the related property further down is named VariableProcessingActionSettings.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Random|None",
                SvgIcon = Resources.Modern2RandomSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|TextProcessing|None",
                SvgIcon = Resources.Modern2TextProcessingSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|JsonXml|None",
                SvgIcon = Resources.Modern2JsonXmlSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|ImageProcessing|None",
                SvgIcon = Resources.Modern2ImageProcessingSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|VariableOperations|None",
                SvgIcon = Resources.Modern2VariableProcessingSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            // The third segment names WordAi instead of None. The icon is the Modern2
            // content-generation SVG, and WordAiSpintaxActionSettings further down uses the
            // Modern1 content-generation image.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Spintax|WordAi",
                SvgIcon = Resources.Modern2ContentGenerationSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            // ContentAnalysis has two entries that share the group segment and differ in the third
            // (ArticleExtraction and ContextRecognition), each with its own SVG. The
            // ActionSettings properties of the same names below also use (40, 180, 140).
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|ContentAnalysis|ArticleExtraction",
                SvgIcon = Resources.Modern2ArticleExtrSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|ContentAnalysis|ContextRecognition",
                SvgIcon = Resources.Modern2ContextRecognitionSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });

            // List operations get (70, 130, 220) instead of the (40, 180, 140) used by the other
            // entries in this region. A change to the region's common color must skip this entry
            // if it is to stay distinct.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|List|None",
                SvgIcon = Resources.Modern2ListOperationSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });

            // Static blocks such as List set UseColorForSvg to false and assign no IconColor. If
            // this flag is switched to true, an IconColor has to be supplied as well, as the
            // FtpConnection and Protection entries do.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|List",
                SvgIcon = Resources.DefaultStaticBlockList,
                UseColorForSvg = false
            });

            // The third segment reads GetSell as written; any edit to this string changes the key
            // of the entry.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Table|GetSell",
                SvgIcon = Resources.Modern2TableOperationSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });

            // The Table and GoogleSpreadsheet blocks use two-segment tags with no third part. The
            // BotUI, InputSettings, GACReferences and OwnCodeUsings blocks end in None instead, so
            // block tags do not share one shape.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|Table",
                SvgIcon = Resources.DefaultStaticBlockTable,
                UseColorForSvg = false
            });

            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|GoogleSpreadsheet",
                SvgIcon = Resources.DefaultStaticBlockGoogleSpreadsheet,
                UseColorForSvg = false
            });

            #endregion

            #region WebBrowser

            // Browser tags use upper-case constants with a WB_ or CMD_ prefix as the third
            // segment, kept exactly as written because they are part of the key. The settings icon
            // uses (130, 140, 160), the same RGB as the gray entries inside
            // SettingsActionSettings.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE",
                SvgIcon = Resources.Modern2BrowserSvg,
                IconColor = Color.FromArgb(130, 140, 160)
            });
            // The tab control entry starts the (70, 130, 220) blue that most of the browser
            // commands below repeat.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|WB_TAB_NONE",
                SvgIcon = Resources.Modern2TabControlSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            // Cookies get their own orange, (230, 150, 50), instead of the browser blue.
            // CookiesActionSettings further down uses (225, 130, 50), so the two values are set
            // independently.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|WB_COOKIES_NONE",
                SvgIcon = Resources.Modern2BrowserCookiesSvg,
                IconColor = Color.FromArgb(230, 150, 50)
            });
            // The extensions color (77, 144, 221) is repeated exactly by ExtensionsActionSettings
            // for its icon background and line.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE",
                SvgIcon = Resources.Modern2BrowserExtensionsSvg,
                IconColor = Color.FromArgb(77, 144, 221)
            });
            // Sits in the WebBrowser region but carries its own ZbIntegration group. It takes a
            // Modern1 SVG resource ending in 16, while its neighbours use Modern2 resources.
            // ZbIntegrationActionSettings repeats the (0, 160, 255) color.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE",
                SvgIcon = Resources.Modern1ZbIntegrationSvg16,
                IconColor = Color.FromArgb(0, 160, 255)
            });
            // Navigation and DOM commands are keyed by CMD_ constants under the WebBrowser group,
            // whereas element-level actions below use the HTMLElement group with mixed-case names.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|CMD_NAVIGATE",
                SvgIcon = Resources.Modern2NavigateSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|CMD_DOM_HTML",
                SvgIcon = Resources.Modern2DOMSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|SetAttribute",
                SvgIcon = Resources.Modern2SetValueSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|GetAttribute",
                SvgIcon = Resources.Modern2GetValueSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            // RiseEvent uses (140, 120, 230), set apart from the surrounding HTMLElement entries
            // at (70, 130, 220). RiseEventDroidActionSettings below uses the same (140, 120, 230).
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|RiseEvent",
                SvgIcon = Resources.Modern2RiseEventSvg,
                IconColor = Color.FromArgb(140, 120, 230)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|Recognize",
                SvgIcon = Resources.Modern2CaptchaRecognitionSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            // The two captcha solvers have separate tags and SVGs, but both share the element
            // blue. The SolveReCaptcha2 and SolveHCaptcha ActionSettings below carry images with
            // matching names.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|SolveReCaptcha2",
                SvgIcon = Resources.Modern2SolveRecaptcha2Svg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|SolveHCaptcha",
                SvgIcon = Resources.Modern2SolveHCaptchaSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            // The navigation-timeout command reuses the tab-settings SVG.
            // TabSettingsActionSettings below uses the Modern1 tab-settings image.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT",
                SvgIcon = Resources.Modern2TabSettingsSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|ParsePage",
                SvgIcon = Resources.Modern2ParsePageSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            // The Modern2 touch and swipe SVGs used here also appear under the DroidEmulation tags
            // near the end of the list, so element and device gestures get the same icon.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|TouchEvent",
                SvgIcon = Resources.Modern2TouchSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|SwipeEvent",
                SvgIcon = Resources.Modern2SwipeSvg,
                IconColor = Color.FromArgb(70, 130, 220)
            });
            // CheckText uses (50, 135, 235). The CalabashManipulation CheckText entry in the Droid
            // region repeats this exact value, so the two text checks look alike.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTMLElement|CheckText",
                SvgIcon = Resources.Modern2CheckTextSvg,
                IconColor = Color.FromArgb(50, 135, 235)
            });

            #endregion

            #region Logic

            // Logic entries share (230, 90, 90), the same RGB that the ColorType.Red
            // ActionSettings below use for icon background and line.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Logic|If",
                SvgIcon = Resources.Modern2IfSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Logic|Switch",
                SvgIcon = Resources.Modern2SwitchSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Logic|Alert",
                SvgIcon = Resources.Modern2AlertInfoSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Logic|Pause",
                SvgIcon = Resources.Modern2PauseSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            // Tagged in the WebBrowser group yet colored like the Logic entries around it. The
            // region only groups source lines, and the tag alone keys the entry.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION",
                SvgIcon = Resources.Modern2UserActionsSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            // End blocks use their own colors: (230, 80, 80) for the bad end and (30, 170, 140)
            // for the good end, near the action red and green but not equal to them. Neither entry
            // sets UseColorForSvg, so it keeps the value SvgIconSettings starts with.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|BadEnd",
                SvgIcon = Resources.Modern2BadEndSvg,
                IconColor = Color.FromArgb(230, 80, 80)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|GoodEnd",
                SvgIcon = Resources.Modern2GoodEndSvg,
                IconColor = Color.FromArgb(30, 170, 140)
            });

            #endregion

            #region MailProcessing

            // Mail entries take Modern1 SVG resources rather than Modern2, and they share the
            // orange (240, 125, 30) used by the HTTP, FTP and proxy entries.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Mail|Receive",
                SvgIcon = Resources.Modern1MailProcessingSvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Mail|Send",
                SvgIcon = Resources.Modern1MailSendProcessingSvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });

            #endregion

            #region Emulation

            // Emulation entries use the Logic red. The capital B in "KeyBoard" is part of this
            // key, and the DroidEmulation KeyPress tag reuses the same keyboard SVG and color.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Emulation|MouseClick",
                SvgIcon = Resources.Modern2MouseEmuationSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Emulation|KeyBoard",
                SvgIcon = Resources.Modern2KeyboardEmulationSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            // PageviewSimulation reuses the mouse-move SVG; its ActionSettings counterpart further
            // down takes the Modern1 mouse-move image.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Emulation|PageviewSimulation",
                SvgIcon = Resources.Modern2MouseMoveEmulationSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });

            #endregion

            #region HTTP

            // Proxy fetching is tagged ProxyChecker|GetProxy, sits in the HTTP region and shares
            // its orange.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|ProxyChecker|GetProxy",
                SvgIcon = Resources.Modern2GetProxySvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });
            // The HTTP method is the third segment, so each verb needs its own entry in this list
            // to get its own icon.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTTP|Get",
                SvgIcon = Resources.Modern2GetSvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTTP|Post",
                SvgIcon = Resources.Modern2PostSvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });
            // Only Get, Post and Put have HTTP tags in this list, and Put reuses a generic HTTP
            // SVG. The Delete, Head, Options, Patch and Trace looks exist only as ActionSettings
            // further down.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|HTTP|Put",
                SvgIcon = Resources.Modern2HttpSvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });

            #endregion

            #region FTP

            // The FTP file and directory downloads each get their own SVG with the shared orange,
            // and both use Download as the third segment.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|FTPFile|Download",
                SvgIcon = Resources.Modern2FileFtpSvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|FTPDirectory|Download",
                SvgIcon = Resources.Modern2DirectoryFtpSvg,
                IconColor = Color.FromArgb(240, 125, 30)
            });
            // FtpConnection sets UseColorForSvg to true, unlike the List and Table blocks, and
            // supplies the slate (100, 110, 130) IconColor. The Protection, InputSettings,
            // GACReferences and OwnCodeUsings blocks use the same slate.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|FtpConnection",
                SvgIcon = Resources.DefaultStaticBlockFtpConnection,
                IconColor = Color.FromArgb(100, 110, 130),
                UseColorForSvg = true
            });

            #endregion

            #region Project

            // ProjectInProject keeps the action green. ProjectInProjectActionSettings below uses
            // the Modern1 image of the same name.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|Project|ProjectInProject",
                SvgIcon = Resources.Modern2ProjectInProjectSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });

            // StickyNote uses an orange of (240, 110, 20), distinct from the (240, 125, 30) of the
            // HTTP and mail entries.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|StickyNote",
                SvgIcon = Resources.Modern2NoteSvg,
                IconColor = Color.FromArgb(240, 110, 20)
            });

            // BotUI keeps coloring off, like the List, Table and GoogleSpreadsheet blocks, but its
            // tag ends in None as a third segment.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|BotUI|None",
                SvgIcon = Resources.DefaultStaticBlockBotUI,
                UseColorForSvg = false
            });

            // Protection is a two-segment block tag that tints its SVG with the slate block color.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|Protection",
                SvgIcon = Resources.DefaultStaticBlockProtection,
                IconColor = Color.FromArgb(100, 110, 130),
                UseColorForSvg = true
            });

            // InputSettings is a three-segment block tag ending in None, also tinted slate.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|InputSettings|None",
                SvgIcon = Resources.DefaultStaticBlockInputSettings,
                IconColor = Color.FromArgb(100, 110, 130),
                UseColorForSvg = true
            });

            #endregion

            #region OwnCode

            // Own-code actions (JavaScript, LaunchProgram, CSharp and VisualStudioProject) share
            // the Logic red. The tag says LaunchProgram, while the related property is
            // ProcessStartActionSettings.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|OwnCode|JavaScript",
                SvgIcon = Resources.Modern2JavaScriptSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|OwnCode|LaunchProgram",
                SvgIcon = Resources.Modern2ProcessStartSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|OwnCode|CSharp",
                SvgIcon = Resources.Modern2CSharpSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|OwnCode|VisualStudioProject",
                SvgIcon = Resources.Modern2VisualStudioProjectSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            // GACReferences and OwnCodeUsings tint their SVGs slate. The resource name
            // DefaultStaticBlockOwnCodeUsing lacks the trailing s that the OwnCodeUsings tag has.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|GACReferences|None",
                SvgIcon = Resources.DefaultStaticBlockGACReferences,
                IconColor = Color.FromArgb(100, 110, 130),
                UseColorForSvg = true
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "block|OwnCodeUsings|None",
                SvgIcon = Resources.DefaultStaticBlockOwnCodeUsing,
                IconColor = Color.FromArgb(100, 110, 130),
                UseColorForSvg = true
            });

            #endregion

            #region Droid

            // DroidManager
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|AvdManager|None",
                SvgIcon = Resources.Modern2AndroidSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });

            // The AvdManager None and SettingsSubGroup tags point at the same Android SVG and
            // color, so the two render identically. If they are meant to stay the same, editing
            // one means editing the other.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|AvdManager|SettingsSubGroup",
                SvgIcon = Resources.Modern2AndroidSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });

            // DroidUtils
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|DroidUtils|None",
                SvgIcon = Resources.Modern2BrowserSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });
            // DroidUtils None takes the browser SVG, while AppsSubGroup takes the Android SVG;
            // both use the action green.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|DroidUtils|AppsSubGroup",
                SvgIcon = Resources.Modern2AndroidSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });

            // CalabashManipulation
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|CalabashManipulation|GetAttribute",
                SvgIcon = Resources.Modern2GetValueSvg,
                IconColor = Color.FromArgb(70, 140, 220)
            });
            // The Calabash GetAttribute, SetValue and RiseEvent entries use (70, 140, 220), the
            // value the ColorType.Blue ActionSettings below use, not the (70, 130, 220) of the
            // HTMLElement tags. CheckText here keeps (50, 135, 235).
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|CalabashManipulation|CheckText",
                SvgIcon = Resources.Modern2CheckTextSvg,
                IconColor = Color.FromArgb(50, 135, 235)
            });
            // SetValue reuses the Modern2 set-value SVG that the HTMLElement SetAttribute tag
            // uses, while the group and third segment differ.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|CalabashManipulation|SetValue",
                SvgIcon = Resources.Modern2SetValueSvg,
                IconColor = Color.FromArgb(70, 140, 220)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|CalabashManipulation|RiseEvent",
                SvgIcon = Resources.Modern2RiseEventSvg,
                IconColor = Color.FromArgb(70, 140, 220)
            });

            // DroidEmulation
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|DroidEmulation|Touch",
                SvgIcon = Resources.Modern2TouchSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            // Droid swipe, touch and key press reuse the same SVG resources as the browser swipe,
            // touch and keyboard-emulation tags, all in red.
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|DroidEmulation|Swipe",
                SvgIcon = Resources.Modern2SwipeSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|DroidEmulation|KeyPress",
                SvgIcon = Resources.Modern2KeyboardEmulationSvg,
                IconColor = Color.FromArgb(230, 90, 90)
            });

            // DroidFile
            icons.Add(new SvgIconSettings
            {
                TagForSearch = "action|DroidFile|None",
                SvgIcon = Resources.Modern2FileProcessingSvg,
                IconColor = Color.FromArgb(40, 180, 140)
            });

            #endregion

            // Wraps the list in a read-only view that reads through to the list rather than
            // copying it. The list variable is local to the constructor, so the contents are fixed
            // from here on, in the order of the Add calls above.
            IconsSettings = new ReadOnlyCollection<SvgIconSettings>(icons);
            #region EachActionsTheme
            
            // Sets only AdditionalActionSettings and leaves its own color type, colors and image
            // unassigned. The looks live in fourteen nested entries that differ only in IconImage,
            // so apart from the image, position is all that tells them apart; inserting or
            // reordering an entry shifts every later index. The first and last entries both use
            // Modern1Browser.
            SettingsActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // Gray entries pair ColorType.Gray with (130, 140, 160) for both icon
                        // background and line. The array is wrapped in a ReadOnlyCollection, so
                        // entries cannot be added or replaced through this property.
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
            // The color type enum and the RGB values are set separately. Here ColorType.Blue goes
            // with (70, 140, 220), and changing one without the other lets them disagree.
            TabManageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1TabControl
            };
            // Cookies pair ColorType.Orange with (225, 130, 50), a different orange from the (240,
            // 125, 30) used by the HTTP, FTP and mail settings.
            CookiesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(225, 130, 50),
                LineColor = Color.FromArgb(225, 130, 50),
                IconImage = Resources.Modern1BrowserCookies
            };
            // Extensions keep (77, 144, 221) under ColorType.Blue, a blue distinct from the (70,
            // 140, 220) of the other blue settings.
            ExtensionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(77, 144, 221),
                LineColor = Color.FromArgb(77, 144, 221),
                IconImage = Resources.Modern1BrowserExtensions
            };
            ZbIntegrationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(0, 160, 255),
                LineColor = Color.FromArgb(0, 160, 255),
                IconImage = Resources.Modern1ZbIntegration
            };
            // Content, data and utility settings from here through WordAiSpintax share
            // ColorType.Green with (40, 180, 140), the same value as the green action tags in the
            // icon list.
            ArticleExtractionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1ArticleExtraction
            };
            ContextRecognitionActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1ContextRecognition
            };
            DbActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1DB
            };
            DirectoriesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1DirectoriesProcessing
            };
            FilesActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1FileProcessing
            };
            ImageProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1ImageProcessing
            };
            JsonXmlActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1JsonXml
            };
            ProfileActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1Profile
            };
            RandomGenerateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1Random
            };
            SmsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1SMS
            };
            TextProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1TextProcessing
            };
            VariableProcessingActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1VariableProcessing
            };
            WordAiSpintaxActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1ContentGeneration
            };
            // Android operations take a Modern2 PNG resource, while most ActionSettings in this
            // class use Modern1 images.
            AvdOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern2AndroidPng
            };
            // Droid captcha reuses Modern1CaptchaRecognition, the same image and blue as
            // CaptchaActionSettings.
            CaptchaDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1CaptchaRecognition
            };
            // GetValueDroid and SetValueDroid mirror GetValue and SetValue below in both image and
            // blue.
            GetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1GetValue
            };
            // RiseEventDroid pairs ColorType.Purple with (140, 120, 230), the color of the
            // RiseEvent SVG tag.
            RiseEventDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(140, 120, 230),
                LineColor = Color.FromArgb(140, 120, 230),
                IconImage = Resources.Modern1RiseEvent
            };
            SetValueDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1SetValue
            };
            // Droid image click and keys use the red group and the same images as
            // ImageClickActionSettings and KeysActionSettings below, so the Droid and non-Droid
            // variants render alike.
            ImageClickDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1ImageClick
            };
            KeysDroidActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1KeyboardEmulation
            };
            // Swipe and Touch use Modern2 PNG images that HtmlElementSwipe and HtmlElementTouch
            // further down share.
            SwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern2SwipePng
            };
            TouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern2TouchPng
            };
            // Utils reuses Modern1Browser, the first and last image in SettingsActionSettings, but
            // with green colors instead of gray.
            UtilsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1Browser
            };
            ImageClickActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1ImageClick
            };
            KeysActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1KeyboardEmulation
            };
            // Mouse and PageviewSimulation complete the red emulation group; their images have
            // counterparts of similar name among the Emulation tags.
            MouseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1MouseEmulation
            };
            PageviewSimulationActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1MouseMoveEmulation
            };
            // The FTP directory and file settings share the orange (240, 125, 30) with the FTP
            // tags in the icon list.
            DirectoriesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1DirectoryFtp
            };
            FilesFtpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1FileFtp
            };
            // The HTTP verbs from Get through Trace share ColorType.Orange and (240, 125, 30) and
            // differ only in IconImage, so a change to the HTTP color has to be repeated in all
            // eight.
            GetActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Get
            };
            PostActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Post
            };
            PutActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Put
            };
            // Delete, Head, Options, Patch and Trace have no matching tag in the icon list, so
            // these ActionSettings are their only look in this theme.
            DeleteActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Delete
            };
            HeadActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Head
            };
            OptionsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Options
            };
            PatchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Patch
            };
            TraceActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1Trace
            };
            // Sets IconBackgroundIsTransparent and no IconBackgroundColor. LineColor still carries
            // (70, 140, 220), and IconBackgroundColor keeps its unset value.
            ListOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1ListOperation
            };
            // Like SettingsActionSettings, this fills only AdditionalActionSettings: three entries
            // whose images are, in order, error, info and warning. Position therefore decides
            // which image sits at index 0, 1 and 2.
            AlertActionSettings = new ActionSettings
            {
                AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
                {
                    new ActionSettings
                    {
                        // All three alert entries share ColorType.Red and (230, 90, 90); only
                        // IconImage varies.
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundColor = Color.FromArgb(230, 90, 90),
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.Modern1AlertError
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundColor = Color.FromArgb(230, 90, 90),
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.Modern1AlertInfo
                    },
                    new ActionSettings
                    {
                        ActionBackgroundColorType = ColorType.Red,
                        IconBackgroundColor = Color.FromArgb(230, 90, 90),
                        LineColor = Color.FromArgb(230, 90, 90),
                        IconImage = Resources.Modern1AlertWarning
                    }
                })
            };
            // If, Pause, WaitForUser and Switch form the red logic group, matching the Logic
            // region of the icon list.
            IfActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1If
            };
            PauseActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1Pause
            };
            // WaitForUser takes the Modern1 user-actions image. Its SVG counterpart is the
            // CMD_WAITFORUSERACTION tag, which sits in the Logic region of the icon list.
            WaitForUserActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1UserActions
            };
            SwitchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1Switch
            };
            // Mail receive and send use the orange group with Modern1 images whose names match the
            // Modern1 SVG resources behind the Mail tags.
            ReceiveActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1MailProcessing
            };
            SendActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1MailSendProcessing
            };
            // Own-code settings from CSharp through ProcessStart share the red group. PHP has
            // settings here, though no PHP tag appears in the icon list.
            CSharpActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1CSharp
            };
            VisualStudioProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1VisualStudioProject
            };
            JavaScriptActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1JavaScript
            };
            PHPActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1PHP
            };
            ProcessStartActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Red,
                IconBackgroundColor = Color.FromArgb(230, 90, 90),
                LineColor = Color.FromArgb(230, 90, 90),
                IconImage = Resources.Modern1ProcessStart
            };
            // Plugin and ProjectInProject use the green group; no Plugin tag appears in the icon
            // list.
            PluginActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1Plugin
            };
            ProjectInProjectActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundColor = Color.FromArgb(40, 180, 140),
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1ProjectInProject
            };
            // GetProxy uses orange, the same value as the ProxyChecker|GetProxy tag.
            GetProxyActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Orange,
                IconBackgroundColor = Color.FromArgb(240, 125, 30),
                LineColor = Color.FromArgb(240, 125, 30),
                IconImage = Resources.Modern1GetProxy
            };
            // AsyncCaptcha and Captcha share the blue group but take different Modern1 images.
            AsyncCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1AsyncCaptchaRecognition
            };
            CaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1CaptchaRecognition
            };
            // DataActionSettings takes the Modern1 DOM image, the counterpart of the Modern2DOMSvg
            // used by the CMD_DOM_HTML tag.
            DataActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1DOM
            };
            GetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1GetValue
            };
            // Navigate and ParsePage stay in the blue group, with images named after the matching
            // browser and element tags.
            NavigateActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1Navigate
            };
            ParsePageActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1ParsePage
            };
            RiseEventActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1RiseEvent
            };
            // SetValue takes the Modern1 set-value image, which SetValueDroidActionSettings also
            // uses.
            SetValueActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1SetValue
            };
            // The ReCaptcha2 and HCaptcha settings mirror the SolveReCaptcha2 and SolveHCaptcha
            // tags in the icon list.
            SolveReCaptcha2ActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1SolveRecaptcha2
            };
            SolveHCaptchaActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1SolveHCaptcha
            };
            // The TabSettings image corresponds to the SVG that the CMD_NAVIGATIONTIMEOUT tag
            // uses.
            TabSettingsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern1TabSettings
            };
            HtmlElementTouchActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern2TouchPng
            };
            HtmlElementSwipeActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Purple,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern2SwipePng
            };
            // CheckText uses a Modern2 PNG with the common blue (70, 140, 220), while both
            // CheckText SVG tags use (50, 135, 235).
            CheckTextActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Blue,
                IconBackgroundColor = Color.FromArgb(70, 140, 220),
                LineColor = Color.FromArgb(70, 140, 220),
                IconImage = Resources.Modern2CheckTextPng
            };

            // TableOperations sets IconBackgroundIsTransparent like ListOperations, but with the
            // green (40, 180, 140) line color used by the Table tag.
            TableOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1TableOperation
            };

            // GoogleSpreadsheetOperations follows the same transparent-background pattern with the
            // green line color.
            GoogleSpreadsheetOperationsActionSettings = new ActionSettings
            {
                ActionBackgroundColorType = ColorType.Green,
                IconBackgroundIsTransparent = true,
                LineColor = Color.FromArgb(40, 180, 140),
                IconImage = Resources.Modern1GoogleSpreadsheetOperation
            };
            #endregion
        }

        #endregion

        /// <summary>
        /// This get-only auto-property overrides the base member and can be assigned only in the
        /// constructor, so it returns the same read-only collection for the life of the instance.
        /// </summary>
        public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }

        /// <summary>
        /// Each of these get-only overrides is set exactly once in the constructor and returns that
        /// same ActionSettings object on every read. The declaration order mirrors the assignment
        /// order above, so comparing the two lists shows a missing assignment quickly; a property
        /// left unassigned would return null.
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
        /// <summary>
        /// To add another action look, declare the member overridable in the base class, add a
        /// get-only override here and assign it in the constructor; without the assignment it stays
        /// null.
        /// </summary>
        public override ActionSettings GoogleSpreadsheetOperationsActionSettings { get; }

    }
}
