/*
 * Builds a fixed light diagram theme entirely inside its constructor. It first fills a read-only
 * list of SVG icon entries, each keyed by a pipe-separated tag string and given a tint. It then
 * creates one ActionSettings object per action kind and stores each in a get-only override
 * inherited from AEachActionsLightTheme. Because those overrides are get-only auto-properties, the
 * constructor is the only place they can be set, so every value is fixed once the object exists
 * and no other state is kept. Many accent colors are written twice, once as an icon tint and once
 * in the matching ActionSettings, as separate literals that do not follow each other.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils.Svg;
using ThemeManager.Properties;

namespace ThemeManager.DiagramThemes
{
	/// <summary>
	/// Internal theme class whose only work is to supply values for the settings members it
	/// overrides from AEachActionsLightTheme. It has no methods of its own besides the constructor,
	/// which assigns every one of these properties before returning.
	/// </summary>
	internal class EATModern2LightTheme : AEachActionsLightTheme
	{
		/// <summary>
		/// Read-only view over the icon array built in the constructor. Callers can read and
		/// enumerate the entries in the order they are written below, but they cannot add, remove
		/// or replace entries through this collection.
		/// </summary>
		public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }

		/// <summary>
		/// Receives the gray general settings object. It is one of only two settings in this theme
		/// that carry a list of AdditionalActionSettings variants; the alert settings are the other
		/// one.
		/// </summary>
		public override ActionSettings SettingsActionSettings { get; }

		/// <summary>
		/// Outlined blue settings whose border and line use 65, 160, 250, the same tint given to
		/// the WB_TAB_NONE icon entry and to TabSettingsActionSettings.
		/// </summary>
		public override ActionSettings TabManageActionSettings { get; }

		/// <summary>
		/// Orange filled settings tinted 230, 150, 50, which matches the WB_COOKIES_NONE icon
		/// entry.
		/// </summary>
		public override ActionSettings CookiesActionSettings { get; }

		/// <summary>
		/// Blue filled settings tinted 20, 145, 255, which matches the WB_EXTENSIONS_NONE icon
		/// entry.
		/// </summary>
		public override ActionSettings ExtensionsActionSettings { get; }

		/// <summary>
		/// Blue filled settings tinted 0, 160, 255, which matches the ZB_INTEGRATION_NONE icon
		/// entry.
		/// </summary>
		public override ActionSettings ZbIntegrationActionSettings { get; }

		/// <summary>
		/// Shares the green 90, 170, 160 with ContextRecognitionActionSettings and with both
		/// ContentAnalysis icon entries, so the two are told apart only by their images.
		/// </summary>
		public override ActionSettings ArticleExtractionActionSettings { get; }

		public override ActionSettings ContextRecognitionActionSettings { get; }

		public override ActionSettings DbActionSettings { get; }

		public override ActionSettings DirectoriesActionSettings { get; }

		/// <summary>
		/// Filled green 60, 190, 120, the tint shared by both the action|File|None and the
		/// action|DroidFile|None icon entries.
		/// </summary>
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
		/// Filled green 53, 186, 155. Both AvdManager icon entries use the same tint, and so does
		/// UtilsActionSettings.
		/// </summary>
		public override ActionSettings AvdOperationsActionSettings { get; }

		/// <summary>
		/// Blue 74, 136, 218, the color also used by the get-value and set-value droid settings,
		/// but drawn with the captcha recognition image.
		/// </summary>
		public override ActionSettings CaptchaDroidActionSettings { get; }

		public override ActionSettings GetValueDroidActionSettings { get; }

		/// <summary>
		/// Purple 185, 110, 216, which matches the CalabashManipulation|RiseEvent icon entry,
		/// unlike the browser rise-event settings that use 140, 120, 230.
		/// </summary>
		public override ActionSettings RiseEventDroidActionSettings { get; }

		public override ActionSettings SetValueDroidActionSettings { get; }

		/// <summary>
		/// Uses the same red 235, 90, 90 and the same image as ImageClickActionSettings, yet is
		/// built as a separate object.
		/// </summary>
		public override ActionSettings ImageClickDroidActionSettings { get; }

		/// <summary>
		/// Red 235, 90, 90, matching the DroidEmulation|KeyPress tint. KeysActionSettings uses the
		/// same image in 220, 115, 145.
		/// </summary>
		public override ActionSettings KeysDroidActionSettings { get; }

		public override ActionSettings SwipeActionSettings { get; }

		public override ActionSettings TouchActionSettings { get; }

		public override ActionSettings UtilsActionSettings { get; }

		/// <summary>
		/// Red 235, 90, 90 with the Modern2ImageClick image. No icon entry in this theme carries an
		/// image-click tag.
		/// </summary>
		public override ActionSettings ImageClickActionSettings { get; }

		public override ActionSettings KeysActionSettings { get; }

		public override ActionSettings MouseActionSettings { get; }

		/// <summary>
		/// The only outlined settings whose icon background is pure white 255, 255, 255; the other
		/// outlined ones use 252, 253, 254.
		/// </summary>
		public override ActionSettings PageviewSimulationActionSettings { get; }

		public override ActionSettings DirectoriesFtpActionSettings { get; }

		public override ActionSettings FilesFtpActionSettings { get; }

		public override ActionSettings GetActionSettings { get; }

		public override ActionSettings PostActionSettings { get; }

		public override ActionSettings PutActionSettings { get; }

		/// <summary>
		/// Delete, Head, Options, Patch and Trace all use 230, 165, 30 like Put, and none of them
		/// has its own icon entry.
		/// </summary>
		public override ActionSettings DeleteActionSettings { get; }

		public override ActionSettings HeadActionSettings { get; }

		public override ActionSettings OptionsActionSettings { get; }

		public override ActionSettings PatchActionSettings { get; }

		public override ActionSettings TraceActionSettings { get; }

		/// <summary>
		/// Uses a transparent icon background instead of a color. Only its line takes the 60, 140,
		/// 230 accent, which matches the action|List|None icon entry.
		/// </summary>
		public override ActionSettings ListOperationsActionSettings { get; }

		/// <summary>
		/// Main alert look plus two variants in AdditionalActionSettings. The main look uses a
		/// different accent from the action|Logic|Alert icon entry.
		/// </summary>
		public override ActionSettings AlertActionSettings { get; }

		public override ActionSettings IfActionSettings { get; }

		public override ActionSettings PauseActionSettings { get; }

		public override ActionSettings WaitForUserActionSettings { get; }

		/// <summary>
		/// Red 235, 90, 90. The action|Logic|Switch icon entry is tinted separately with 230, 80,
		/// 80.
		/// </summary>
		public override ActionSettings SwitchActionSettings { get; }

		public override ActionSettings ReceiveActionSettings { get; }

		/// <summary>
		/// Icon background 240, 150, 45 matches the action|Mail|Send tint, while the line reuses
		/// 245, 170, 30 from the receive settings.
		/// </summary>
		public override ActionSettings SendActionSettings { get; }

		public override ActionSettings CSharpActionSettings { get; }

		public override ActionSettings VisualStudioProjectActionSettings { get; }

		public override ActionSettings JavaScriptActionSettings { get; }

		public override ActionSettings PHPActionSettings { get; }

		public override ActionSettings ProcessStartActionSettings { get; }

		/// <summary>
		/// Outlined green 30, 185, 140. No icon entry in this theme uses this accent.
		/// </summary>
		public override ActionSettings PluginActionSettings { get; }

		public override ActionSettings ProjectInProjectActionSettings { get; }

		public override ActionSettings GetProxyActionSettings { get; }

		public override ActionSettings AsyncCaptchaActionSettings { get; }

		public override ActionSettings CaptchaActionSettings { get; }

		/// <summary>
		/// Blue 50, 135, 235 with the DOM image, matching the CMD_DOM_HTML icon entry and both
		/// CheckText icon entries.
		/// </summary>
		public override ActionSettings DataActionSettings { get; }

		public override ActionSettings GetValueActionSettings { get; }

		public override ActionSettings NavigateActionSettings { get; }

		public override ActionSettings ParsePageActionSettings { get; }

		public override ActionSettings RiseEventActionSettings { get; }

		public override ActionSettings SetValueActionSettings { get; }

		public override ActionSettings SolveReCaptcha2ActionSettings { get; }

		public override ActionSettings SolveHCaptchaActionSettings { get; }

		/// <summary>
		/// Blue 65, 160, 250, the same accent as the tab-manage settings, matching the
		/// CMD_NAVIGATIONTIMEOUT icon entry, which also uses the tab-settings image.
		/// </summary>
		public override ActionSettings TabSettingsActionSettings { get; }

		public override ActionSettings HtmlElementTouchActionSettings { get; }

		public override ActionSettings HtmlElementSwipeActionSettings { get; }

		public override ActionSettings CheckTextActionSettings { get; }

		public override ActionSettings TableOperationsActionSettings { get; }

		/// <summary>
		/// Same transparent style and line color as the table settings. Its only icon entry,
		/// block|GoogleSpreadsheet, turns SVG tinting off, so no tint applies there.
		/// </summary>
		public override ActionSettings GoogleSpreadsheetOperationsActionSettings { get; }

		/// <summary>
		/// Runs top to bottom with no branches. It builds the icon list first, then builds and
		/// assigns each ActionSettings in turn. No step depends on another, so the order only
		/// affects the readability of the code.
		/// </summary>
		public EATModern2LightTheme()
		{
			// Each element pairs a tag with an SVG resource and a tint. Some resources are reused
			// under several tags with different tints: Modern2TouchSvg is tinted 140, 120, 230 for
			// HTMLElement|TouchEvent and 235, 90, 90 for DroidEmulation|Touch, and
			// Modern2AndroidSvg serves three droid tags. Entries that set UseColorForSvg to false
			// give no IconColor. Entries that set it to true also give one. The rest leave
			// UseColorForSvg at whatever default SvgIconSettings has.
			SvgIconSettings[] iconSettings =
			{
				// profile
				new SvgIconSettings
				{
					// Tags are pipe-separated strings. Action entries read "action", then a group,
					// then a sub-name such as "None", "Load" or a command name. Block entries read
					// "block" and a name, sometimes followed by "None". This class never reads the
					// tags; it only hands them out through IconsSettings, so editing a tag changes
					// what every reader of that collection receives.
					TagForSearch = "action|Profile|Load",
					SvgIcon = Resources.Modern2ProfileSvg,
					IconColor = Color.FromArgb(115, 170, 150)
				},
				// file
				new SvgIconSettings
				{
					TagForSearch = "action|File|None",
					SvgIcon = Resources.Modern2FileProcessingSvg,					
					IconColor = Color.FromArgb(60, 190, 120)
				},
				// sms
				new SvgIconSettings
				{
					TagForSearch = "action|Sms|None",
					SvgIcon = Resources.Modern2SMSSvg,
					IconColor = Color.FromArgb(120, 200, 80)
				},
				// directory
				new SvgIconSettings
				{
					TagForSearch = "action|Directory|None",
					SvgIcon = Resources.Modern2DirectoryProcessingSvg,
					IconColor = Color.FromArgb(160, 190, 90)
				},
				// db
				new SvgIconSettings
				{
					TagForSearch = "action|Db|Query",
					SvgIcon = Resources.Modern2DBSvg,					
					IconColor = Color.FromArgb(130, 170, 120)
				},
				// random
				new SvgIconSettings
				{
					TagForSearch = "action|Random|None",
					SvgIcon = Resources.Modern2RandomSvg,					
					IconColor = Color.FromArgb(60, 180, 190)
				},
				// text processing
				new SvgIconSettings
				{
					TagForSearch = "action|TextProcessing|None",
					SvgIcon = Resources.Modern2TextProcessingSvg,					
					IconColor = Color.FromArgb(60, 170, 140)
				},
				// json xml
				new SvgIconSettings
				{
					TagForSearch = "action|JsonXml|None",
					SvgIcon = Resources.Modern2JsonXmlSvg,					
					IconColor = Color.FromArgb(80, 200, 110)
				},
				// image processing
				new SvgIconSettings
				{
					TagForSearch = "action|ImageProcessing|None",
					SvgIcon = Resources.Modern2ImageProcessingSvg,					
					IconColor = Color.FromArgb(20, 190, 160)
				},
				// variable processing
				new SvgIconSettings
				{
					TagForSearch = "action|VariableOperations|None",
					SvgIcon = Resources.Modern2VariableProcessingSvg,					
					IconColor = Color.FromArgb(100, 200, 60)
				},
				// wordai spintax
				new SvgIconSettings
				{
					TagForSearch = "action|Spintax|WordAi",
					SvgIcon = Resources.Modern2ContentGenerationSvg,					
					IconColor = Color.FromArgb(160, 180, 100)
				},
				// content analysis
				new SvgIconSettings
				{
					TagForSearch = "action|ContentAnalysis|ArticleExtraction",
					SvgIcon = Resources.Modern2ArticleExtrSvg,					
					IconColor = Color.FromArgb(90, 170, 160)
				},
				// content recognition
				new SvgIconSettings
				{
					TagForSearch = "action|ContentAnalysis|ContextRecognition",
					SvgIcon = Resources.Modern2ContextRecognitionSvg,					
					IconColor = Color.FromArgb(90, 170, 160)
				},
				// list operations
				new SvgIconSettings
				{
					TagForSearch = "action|List|None",
					SvgIcon = Resources.Modern2ListOperationSvg,					
					IconColor = Color.FromArgb(60, 140, 230)
				},
				// list static block
				new SvgIconSettings
				{
					TagForSearch = "block|List",
					SvgIcon = Resources.DefaultStaticBlockList,
					UseColorForSvg = false
				},
				// table
				new SvgIconSettings
				{
					TagForSearch = "action|Table|GetSell",
					SvgIcon = Resources.Modern2TableOperationSvg,					
					IconColor = Color.FromArgb(40, 170, 140)
				},
				new SvgIconSettings
				{
					TagForSearch = "block|Table",
					SvgIcon = Resources.DefaultStaticBlockTable,
					UseColorForSvg = false
				},
				// google spreadsheet
				new SvgIconSettings
				{
					TagForSearch = "block|GoogleSpreadsheet",
					SvgIcon = Resources.DefaultStaticBlockGoogleSpreadsheet,
					UseColorForSvg = false
				},
				// browser
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE",
					SvgIcon = Resources.Modern2BrowserSvg,
					IconColor = Color.FromArgb(130, 140, 160)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|WB_TAB_NONE",
					SvgIcon = Resources.Modern2TabControlSvg,					
					IconColor = Color.FromArgb(65, 160, 250)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|WB_COOKIES_NONE",
					SvgIcon = Resources.Modern2BrowserCookiesSvg,					
					IconColor = Color.FromArgb(230, 150, 50)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE",
					SvgIcon = Resources.Modern2BrowserExtensionsSvg,					
					IconColor = Color.FromArgb(20, 145, 255)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE",
					SvgIcon = Resources.Modern2ZbIntegrationSvg16,					
					IconColor = Color.FromArgb(0, 160, 255)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|CMD_NAVIGATE",
					SvgIcon = Resources.Modern2NavigateSvg,					
					IconColor = Color.FromArgb(30, 175, 245)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|CMD_DOM_HTML",
					SvgIcon = Resources.Modern2DOMSvg,					
					IconColor = Color.FromArgb(50, 135, 235)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|SetAttribute",
					SvgIcon = Resources.Modern2SetValueSvg,					
					IconColor = Color.FromArgb(85, 135, 225)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|GetAttribute",
					SvgIcon = Resources.Modern2GetValueSvg,					
					IconColor = Color.FromArgb(110, 140, 220)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|RiseEvent",
					SvgIcon = Resources.Modern2RiseEventSvg,					
					IconColor = Color.FromArgb(140, 120, 230)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|Recognize",
					SvgIcon = Resources.Modern2CaptchaRecognitionSvg,					
					IconColor = Color.FromArgb(95, 145, 195)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|SolveReCaptcha2",
					SvgIcon = Resources.Modern2SolveRecaptcha2Svg,					
					IconColor = Color.FromArgb(110, 140, 250)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|SolveHCaptcha",
					SvgIcon = Resources.Modern2SolveHCaptchaSvg,					
					IconColor = Color.FromArgb(55, 180, 215)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT",
					SvgIcon = Resources.Modern2TabSettingsSvg,					
					IconColor = Color.FromArgb(65, 160, 250)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|ParsePage",
					SvgIcon = Resources.Modern2ParsePageSvg,					
					IconColor = Color.FromArgb(70, 185, 230)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|TouchEvent",
					SvgIcon = Resources.Modern2TouchSvg,					
					IconColor = Color.FromArgb(140, 120, 230)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|SwipeEvent",
					SvgIcon = Resources.Modern2SwipeSvg,					
					IconColor = Color.FromArgb(140, 120, 230)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTMLElement|CheckText",
					SvgIcon = Resources.Modern2CheckTextSvg,					
					IconColor = Color.FromArgb(50, 135, 235)
				},
				// logic
				new SvgIconSettings
				{
					TagForSearch = "action|Logic|If",
					SvgIcon = Resources.Modern2IfSvg,					
					IconColor = Color.FromArgb(245, 105, 145)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|Logic|Switch",
					SvgIcon = Resources.Modern2SwitchSvg,					
					IconColor = Color.FromArgb(230, 80, 80)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|Logic|Alert",
					SvgIcon = Resources.Modern2AlertInfoSvg,					
					IconColor = Color.FromArgb(240, 120, 115)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|Logic|Pause",
					SvgIcon = Resources.Modern2PauseSvg,					
					IconColor = Color.FromArgb(240, 105, 70)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION",
					SvgIcon = Resources.Modern2UserActionsSvg,					
					IconColor = Color.FromArgb(245, 95, 135)
				},
				new SvgIconSettings
				{
					TagForSearch = "block|BadEnd",
					SvgIcon = Resources.Modern2BadEndSvg,					
					IconColor = Color.FromArgb(230, 80, 80)
				},
				new SvgIconSettings
				{
					TagForSearch = "block|GoodEnd",
					SvgIcon = Resources.Modern2GoodEndSvg,
					IconColor = Color.FromArgb(30, 170, 140)
				},
				// mail
				new SvgIconSettings
				{
					TagForSearch = "action|Mail|Receive",
					SvgIcon = Resources.Modern2MailProcessingSvg,					
					IconColor = Color.FromArgb(245, 170, 30)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|Mail|Send",
					SvgIcon = Resources.Modern2MailSendProcessingSvg,					
					IconColor = Color.FromArgb(240, 150, 45)
				},
				// emulation
				new SvgIconSettings
				{
					TagForSearch = "action|Emulation|MouseClick",
					SvgIcon = Resources.Modern2MouseEmuationSvg,					
					IconColor = Color.FromArgb(220, 115, 145)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|Emulation|KeyBoard",
					SvgIcon = Resources.Modern2KeyboardEmulationSvg,					
					IconColor = Color.FromArgb(220, 115, 145)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|Emulation|PageviewSimulation",
					SvgIcon = Resources.Modern2MouseMoveEmulationSvg,					
					IconColor = Color.FromArgb(220, 120, 150)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|ProxyChecker|GetProxy",
					SvgIcon = Resources.Modern2GetProxySvg,					
					IconColor = Color.FromArgb(200, 140, 100)
				},
				// http
				new SvgIconSettings
				{
					TagForSearch = "action|HTTP|Get",
					SvgIcon = Resources.Modern2GetSvg,					
					IconColor = Color.FromArgb(245, 130, 40)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTTP|Post",
					SvgIcon = Resources.Modern2PostSvg,					
					IconColor = Color.FromArgb(228, 145, 50)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|HTTP|Put",
					SvgIcon = Resources.Modern2HttpSvg,					
					IconColor = Color.FromArgb(230, 165, 30)
				},
				// ftp
				new SvgIconSettings
				{
					TagForSearch = "action|FTPFile|Download",
					SvgIcon = Resources.Modern2FileFtpSvg,					
					IconColor = Color.FromArgb(200, 160, 65)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|FTPDirectory|Download",
					SvgIcon = Resources.Modern2DirectoryFtpSvg,					
					IconColor = Color.FromArgb(225, 180, 50)
				},
				new SvgIconSettings
				{
					TagForSearch = "block|FtpConnection",
					SvgIcon = Resources.DefaultStaticBlockFtpConnection,
					IconColor = Color.FromArgb(100, 110, 130),
					UseColorForSvg = true
				},
				new SvgIconSettings
				{
					TagForSearch = "action|Project|ProjectInProject",
					SvgIcon = Resources.Modern2ProjectInProjectSvg,					
					IconColor = Color.FromArgb(130, 185, 145)
				},
				new SvgIconSettings
				{
					TagForSearch = "block|StickyNote",
					SvgIcon = Resources.Modern2NoteSvg,					
					IconColor = Color.FromArgb(240, 110, 20)
				},
				new SvgIconSettings
				{
					TagForSearch = "block|BotUI|None",
					SvgIcon = Resources.DefaultStaticBlockBotUI,
					UseColorForSvg = false
				},
				// protection
				new SvgIconSettings
				{
					TagForSearch = "block|Protection",
					SvgIcon = Resources.DefaultStaticBlockProtection,
					IconColor = Color.FromArgb(100, 110, 130),
					UseColorForSvg = true
				},
				new SvgIconSettings
				{
					TagForSearch = "block|InputSettings|None",
					SvgIcon = Resources.DefaultStaticBlockInputSettings,
					IconColor = Color.FromArgb(100, 110, 130),
					UseColorForSvg = true
				},
				// owncode
				new SvgIconSettings
				{
					TagForSearch = "action|OwnCode|JavaScript",
					SvgIcon = Resources.Modern2JavaScriptSvg,					
					IconColor = Color.FromArgb(225, 110, 110)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|OwnCode|LaunchProgram",
					SvgIcon = Resources.Modern2ProcessStartSvg,					
					IconColor = Color.FromArgb(235, 110, 90)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|OwnCode|CSharp",
					SvgIcon = Resources.Modern2CSharpSvg,					
					IconColor = Color.FromArgb(235, 85, 85)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|OwnCode|VisualStudioProject",
					SvgIcon = Resources.Modern2VisualStudioProjectSvg,					
					IconColor = Color.FromArgb(235, 85, 85)
				},
				new SvgIconSettings
				{
					TagForSearch = "block|GACReferences|None",
					SvgIcon = Resources.DefaultStaticBlockGACReferences,
					IconColor = Color.FromArgb(100, 110, 130),
					UseColorForSvg = true
				},
				new SvgIconSettings
				{
					TagForSearch = "block|OwnCodeUsings|None",
					SvgIcon = Resources.DefaultStaticBlockOwnCodeUsing,
					IconColor = Color.FromArgb(100, 110, 130),
					UseColorForSvg = true
				},
				// droid
				new SvgIconSettings
				{
					TagForSearch = "action|AvdManager|None",
					SvgIcon = Resources.Modern2AndroidSvg,					
					IconColor = Color.FromArgb(53, 186, 155)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|AvdManager|SettingsSubGroup",
					SvgIcon = Resources.Modern2AndroidSvg,					
					IconColor = Color.FromArgb(53, 186, 155)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|DroidUtils|None",
					SvgIcon = Resources.Modern2BrowserSvg,					
					IconColor = Color.FromArgb(53, 186, 155)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|DroidUtils|AppsSubGroup",
					SvgIcon = Resources.Modern2AndroidSvg,					
					IconColor = Color.FromArgb(53, 186, 155)
				},
				// calabash
				new SvgIconSettings
				{
					TagForSearch = "action|CalabashManipulation|GetAttribute",
					SvgIcon = Resources.Modern2GetValueSvg,					
					IconColor = Color.FromArgb(74, 136, 218)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|CalabashManipulation|CheckText",
					SvgIcon = Resources.Modern2CheckTextSvg,					
					IconColor = Color.FromArgb(50, 135, 235)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|CalabashManipulation|SetValue",
					SvgIcon = Resources.Modern2SetValueSvg,					
					IconColor = Color.FromArgb(74, 136, 218)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|CalabashManipulation|RiseEvent",
					SvgIcon = Resources.Modern2RiseEventSvg,					
					IconColor = Color.FromArgb(185, 110, 216)
				},
				// droidemu
				new SvgIconSettings
				{
					TagForSearch = "action|DroidEmulation|Touch",
					SvgIcon = Resources.Modern2TouchSvg,					
					IconColor = Color.FromArgb(235, 90, 90)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|DroidEmulation|Swipe",
					SvgIcon = Resources.Modern2SwipeSvg,					
					IconColor = Color.FromArgb(235, 90, 90)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|DroidEmulation|KeyPress",
					SvgIcon = Resources.Modern2KeyboardEmulationSvg,					
					IconColor = Color.FromArgb(235, 90, 90)
				},
				new SvgIconSettings
				{
					TagForSearch = "action|DroidFile|None",
					SvgIcon = Resources.Modern2FileProcessingSvg,					
					IconColor = Color.FromArgb(60, 190, 120)
				}
			};

			// Wraps the local array, which keeps the written order. Since the array never leaves
			// the constructor, no other code holds a reference through which the list could
			// change.
			IconsSettings = new ReadOnlyCollection<SvgIconSettings>(iconSettings);

			// general settings
			var generalColor = Color.FromArgb(130, 140, 160);
			// Gray filled style: one accent, 130, 140, 160, set as both icon background and line
			// color, with the browser image. The general settings also list thirteen variants in
			// AdditionalActionSettings, each a full ActionSettings object of its own.
			var generalSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Gray,
				IconBackgroundColor = generalColor,
				LineColor = generalColor,
				IconImage = Resources.Modern2Browser,
				AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
				{
					new ActionSettings
					{
						// Every variant uses 150, 155, 165, which is lighter than the base 130,
						// 140, 160 in each channel (150 > 130, 155 > 140, 165 > 160). The variants
						// differ only by image, and the last one reuses the base Modern2Browser
						// image in this lighter gray.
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
				
			// Only this property receives the gray object with its variants; no other property
			// refers to it.
			SettingsActionSettings = generalSettings;			
			
			// tab manage
			var tabColor = Color.FromArgb(65, 160, 250);
			// Outlined style: near-white icon background (252, 253, 254) with ShowIconBorder on, a
			// 2-wide border in the accent, and the line in the same accent. tabColor is declared
			// once so the border and the line cannot drift apart within this object.
			var tabSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = tabColor,
				IconBorderWidth = 2,
				LineColor = tabColor,
				IconImage = Resources.Modern2TabControl
			};
			TabManageActionSettings = tabSettings;
			// cookies
			var cookiesColor = Color.FromArgb(230, 150, 50);
			// Orange filled style: icon background and line both take cookiesColor. The image
			// comes from the Modern1 resource set, while the matching SVG icon entry uses a
			// Modern2 resource.
			var cookiesSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = cookiesColor,
				LineColor = cookiesColor,
				IconImage = Resources.Modern1BrowserCookies,				
			};
			CookiesActionSettings = cookiesSettings;
			// extentions
			var extColor = Color.FromArgb(20, 145, 255);
			// Blue filled style with one shared accent for icon background and line; the image
			// again comes from the Modern1 resource set.
			var extSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = extColor,
				LineColor = extColor,
				IconImage = Resources.Modern1BrowserExtensions,				
			};
			ExtensionsActionSettings = extSettings;
			// zb integration
			var zbIntegrationColor = Color.FromArgb(0, 160, 255);
			// Blue filled style. The accent 0, 160, 255 is repeated as a separate literal in the
			// ZB_INTEGRATION_NONE icon entry.
			var zbiSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = zbIntegrationColor,
				LineColor = zbIntegrationColor,
				IconImage = Resources.Modern2ZbIntegration,				
			};
			ZbIntegrationActionSettings = zbiSettings;
			// Green filled style. The accent is written inline twice instead of through a local,
			// so the icon background and the line must be edited together to stay equal.
			var articleExSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(90, 170, 160),
				LineColor = Color.FromArgb(90, 170, 160),
				IconImage = Resources.Modern2ArticleExtraction,
			};
			ArticleExtractionActionSettings = articleExSettings;
			// Same inline color pair as the article extraction settings just above; only the image
			// differs.
			var contextRecSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(90, 170, 160),
				LineColor = Color.FromArgb(90, 170, 160),
				IconImage = Resources.Modern2ContextRecognition,
			};
			ContextRecognitionActionSettings = contextRecSettings;
			// db
			var dBSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = Color.FromArgb(130, 170, 120),
				IconBorderWidth = 2,
				LineColor = Color.FromArgb(130, 170, 120),
				IconImage = Resources.Modern2DB
			};
			DbActionSettings = dBSettings;
			// directories
			var directorySettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = Color.FromArgb(160, 190, 90),
				IconBorderWidth = 2,
				LineColor = Color.FromArgb(160, 190, 90),
				IconImage = Resources.Modern2DirectoriesProcessing				
			};
			DirectoriesActionSettings = directorySettings;
			// files
			var fileColor = Color.FromArgb(60, 190, 120);			
			// Green filled style through the fileColor local. The same RGB appears twice in the
			// icon list, under action|File|None and action|DroidFile|None.
			var filesSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = fileColor,
				LineColor = fileColor,
				IconImage = Resources.Modern2FileProcessing,
			};
			FilesActionSettings = filesSettings;
			// image processing
			var imageColor = Color.FromArgb(20, 190, 160);
			// Green filled style through imageColor, which matches the ImageProcessing icon tint.
			var imageSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = imageColor,
				LineColor = imageColor,
				IconImage = Resources.Modern2ImageProcessing,
			};			
			ImageProcessingActionSettings = imageSettings;
			// json xml
			var jsonSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(80, 200, 110),
				LineColor = Color.FromArgb(80, 200, 110),
				IconImage = Resources.Modern2JsonXml,
			};
			JsonXmlActionSettings = jsonSettings;
			// profile
			var profileColor = Color.FromArgb(117, 170, 150);
			// Green filled style through profileColor. This literal is separate from the tint
			// given to the action|Profile|Load icon entry.
			var profileSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = profileColor,
				LineColor = profileColor,
				IconImage = Resources.Modern2Profile,
			};
			ProfileActionSettings = profileSettings;
			// random
			var randomColor = Color.FromArgb(60, 180, 190);
			// Outlined green style through randomColor, which sets both the border and the line.
			var randomSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = randomColor,
				IconBorderWidth = 2,
				LineColor = randomColor,
				IconImage = Resources.Modern2Random,
			};		
			RandomGenerateActionSettings = randomSettings;
			// sms
			var smsColor = Color.FromArgb(120, 200, 80);
			// Outlined green style through smsColor, which sets both the border and the line.
			var smsSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = smsColor,
				IconBorderWidth = 2,
				LineColor = smsColor,
				IconImage = Resources.Modern2SMS,
			};
			SmsActionSettings = smsSettings;
			// text processing 
			var textProcessingColor = Color.FromArgb(60, 170, 140);
			// Green filled style through textProcessingColor.
			var textProcessingSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = textProcessingColor,
				LineColor = textProcessingColor,
				IconImage = Resources.Modern2TextProcessing,
			};
			TextProcessingActionSettings = textProcessingSettings;
			// variable operations
			var variableColor = Color.FromArgb(100, 200, 60);
			// Green filled style through variableColor, which matches the VariableOperations icon
			// tint.
			var variableSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = variableColor,
				LineColor = variableColor,
				IconImage = Resources.Modern2VariableProcessing,
			};
			VariableProcessingActionSettings = variableSettings;
			// wordai spintax
			var wordAiColor = Color.FromArgb(160, 180, 100);
			// Green filled style through wordAiColor, which matches the action|Spintax|WordAi icon
			// tint.
			var wordAiSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = wordAiColor,
				LineColor = wordAiColor,
				IconImage = Resources.Modern2ContentGeneration,
			};
			WordAiSpintaxActionSettings = wordAiSettings;
			// droid avd
			var avdmanColor = Color.FromArgb(53, 186, 155);
			// Green filled style. Its image is the PNG counterpart of the Modern2AndroidSvg used
			// by the AvdManager icon entries.
			var avdmSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = avdmanColor,
				LineColor = avdmanColor,
				IconImage = Resources.Modern2AndroidPng
			};
			AvdOperationsActionSettings = avdmSettings;
			// Blue filled style in the droid blue 74, 136, 218, written inline twice.
			var captchaDroidSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = Color.FromArgb(74, 136, 218),
				LineColor = Color.FromArgb(74, 136, 218),
				IconImage = Resources.Modern2CaptchaRecognition,
			};
			CaptchaDroidActionSettings = captchaDroidSettings;
			// Blue filled style sharing the droid blue with the captcha and set-value droid
			// settings; only the image tells them apart.
			var droidSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = Color.FromArgb(74, 136, 218),
				LineColor = Color.FromArgb(74, 136, 218),
				IconImage = Resources.Modern2GetValue,
			};
			GetValueDroidActionSettings = droidSettings;			
			// Purple filled style, written inline.
			var riseEvSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Purple,
				IconBackgroundColor = Color.FromArgb(185, 110, 216),
				LineColor = Color.FromArgb(185, 110, 216),
				IconImage = Resources.Modern2RiseEvent,
			};
			RiseEventDroidActionSettings = riseEvSettings;
			// Blue filled style in the droid blue, with the set-value image.
			var setValSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = Color.FromArgb(74, 136, 218),
				LineColor = Color.FromArgb(74, 136, 218),
				IconImage = Resources.Modern2SetValue,
			};
			SetValueDroidActionSettings = setValSettings;
			// Red filled style in 235, 90, 90, the same values ImageClickActionSettings gets
			// further down.
			var imgClickSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 90, 90),
				LineColor = Color.FromArgb(235, 90, 90),
				IconImage = Resources.Modern2ImageClick,
			};
			ImageClickDroidActionSettings = imgClickSettings;
			// Red filled style in 235, 90, 90 with the keyboard image. The browser-side keys
			// settings give this image a different red.
			var keyboardSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 90, 90),
				LineColor = Color.FromArgb(235, 90, 90),
				IconImage = Resources.Modern2KeyboardEmulation,
			};
			KeysDroidActionSettings = keyboardSettings;
			// Red filled style with the PNG swipe image. The HTML element swipe settings use the
			// same image in purple.
			var swipeSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 90, 90),
				LineColor = Color.FromArgb(235, 90, 90),
				IconImage = Resources.Modern2SwipePng,
			};
			SwipeActionSettings = swipeSettings;
			// Red filled style with the PNG touch image. The HTML element touch settings use the
			// same image in purple.
			var touchSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 90, 90),
				LineColor = Color.FromArgb(235, 90, 90),
				IconImage = Resources.Modern2TouchPng,
			};
			TouchActionSettings = touchSettings;
			// Green filled style in 53, 186, 155 with the browser image, matching the
			// action|DroidUtils|None icon entry, which also uses the browser SVG.
			var utilsSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(53, 186, 155),
				LineColor = Color.FromArgb(53, 186, 155),
				IconImage = Resources.Modern2Browser,
			};
			UtilsActionSettings = utilsSettings;
			// emulation
			var imageClickColor = Color.FromArgb(235, 90, 90);
			// Red filled style through imageClickColor.
			var imageClickSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = imageClickColor,
				LineColor = imageClickColor,
				IconImage = Resources.Modern2ImageClick,
			};
			ImageClickActionSettings = imageClickSettings;
			// Keyboard and mouse emulation share 220, 115, 145 but keep separate locals, so either
			// can change without touching the other.
			var keysColor = Color.FromArgb(220, 115, 145);
			var keysSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = keysColor,
				LineColor = keysColor,
				IconImage = Resources.Modern2KeyboardEmulation
			};
			KeysActionSettings = keysSettings;
			var mouseMoveColor = Color.FromArgb(220, 115, 145);
			// Holds an ActionSettings despite the variable's name; it is filled with
			// mouseMoveColor for both the icon background and the line.
			var mouseColor = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = mouseMoveColor,
				LineColor = mouseMoveColor,
				IconImage = Resources.Modern2MouseEmulation,
			};
			MouseActionSettings = mouseColor;			
			// Slightly different from the keys and mouse accent: 220, 120, 150 against 220, 115,
			// 145, matching the PageviewSimulation icon tint.
			var pageSimulationColor = Color.FromArgb(220, 120, 150);
			// Outlined red style, but its icon background is set to pure white rather than the
			// 252, 253, 254 used by the other outlined settings.
			var pageSimulationSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(255, 255, 255),
				ShowIconBorder = true,
				IconBorderColor = pageSimulationColor,
				IconBorderWidth = 2,
				LineColor = pageSimulationColor,
				IconImage = Resources.Modern2MouseMoveEmulation,
			};
			PageviewSimulationActionSettings = pageSimulationSettings;
			// ftp
			var directoryFtpColor = Color.FromArgb(225, 180, 50);
			// Orange filled style through directoryFtpColor, matching the FTPDirectory|Download
			// icon tint.
			var directoryFtpSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = directoryFtpColor,
				LineColor = directoryFtpColor,
				IconImage = Resources.Modern2DirectoryFtp,
			};
			DirectoriesFtpActionSettings = directoryFtpSettings;
			var filesFtpColor = Color.FromArgb(200, 160, 65);
			// Orange filled style through filesFtpColor, matching the FTPFile|Download icon tint.
			var filesFtpSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = filesFtpColor,
				LineColor = filesFtpColor,
				IconImage = Resources.Modern2FileFtp,
			};
			FilesFtpActionSettings = filesFtpSettings;
			// http
			var getColor = Color.FromArgb(245, 130, 40);
			// Orange filled style. Each HTTP verb with an icon entry (Get, Post, Put) has its
			// accent repeated there as a separate literal.
			var getSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = getColor,
				LineColor = getColor,
				IconImage = Resources.Modern2Get,
			};
			GetActionSettings = getSettings;
			var postColor = Color.FromArgb(228, 145, 50);
			// Orange filled style through postColor.
			var postSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = postColor,
				LineColor = postColor,
				IconImage = Resources.Modern2Post,
			};
			PostActionSettings = postSettings;
			var putColor = Color.FromArgb(230, 165, 30);
			// Orange filled style through putColor. Delete, Head, Options, Patch and Trace below
			// repeat the same RGB inline instead of reusing this local.
			var putSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = putColor,
				LineColor = putColor,
				IconImage = Resources.Modern2Put,
			};
			PutActionSettings = putSettings;
			// Orange filled style in 230, 165, 30 with the delete image.
			var deleteSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(230, 165, 30),
				LineColor = Color.FromArgb(230, 165, 30),
				IconImage = Resources.Modern2Delete,
			};
			DeleteActionSettings = deleteSettings;
			// Orange filled style in 230, 165, 30 with the head image.
			var headSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(230, 165, 30),
				LineColor = Color.FromArgb(230, 165, 30),
				IconImage = Resources.Modern2Head,
			};
			HeadActionSettings = headSettings;
			// Orange filled style in 230, 165, 30 with the options image.
			var optionSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(230, 165, 30),
				LineColor = Color.FromArgb(230, 165, 30),
				IconImage = Resources.Modern2Options,
			};
			OptionsActionSettings = optionSettings;
			// Orange filled style in 230, 165, 30 with the patch image.
			var patchSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(230, 165, 30),
				LineColor = Color.FromArgb(230, 165, 30),
				IconImage = Resources.Modern2Patch,
			};
			PatchActionSettings = patchSettings;
			// Orange filled style in 230, 165, 30 with the trace image.
			var traceSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(230, 165, 30),
				LineColor = Color.FromArgb(230, 165, 30),
				IconImage = Resources.Modern2Trace,
			};
			TraceActionSettings = traceSettings;
			// list operations
			var listColor = Color.FromArgb(60, 140, 230);
			// Transparent style: IconBackgroundIsTransparent replaces IconBackgroundColor, so only
			// the line carries listColor.
			var listSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundIsTransparent = true,
				LineColor = listColor,
				IconImage = Resources.Modern2ListOperation
			};
			ListOperationsActionSettings = listSettings;
			// logic
			var alertColor = Color.FromArgb(240, 120, 115);
			// Three alert accents. alertColor1 goes to the main settings with the error image,
			// alertColor to the info variant, and alertColor2 to the warning variant.
			var alertColor1 = Color.FromArgb(215, 105, 130);
			var alertColor2 = Color.FromArgb(240, 110, 130);

			// Outlined red style using alertColor1 for the border and the line. Its two variants
			// follow the same outlined layout in the other two alert colors.
			var alertSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = alertColor1,
				IconBorderWidth = 2,
				LineColor = alertColor1,
				IconImage = Resources.Modern2AlertError,
				AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new[]
				{
					new ActionSettings
					{
						// Info variant in 240, 120, 115, the same tint and image family as the
						// action|Logic|Alert icon entry (Modern2AlertInfoSvg).
						ActionBackgroundColorType = ColorType.Red,
						IconBackgroundColor = Color.FromArgb(252, 253, 254),
						ShowIconBorder = true,
						IconBorderColor = alertColor,
						IconBorderWidth = 2,
						LineColor = alertColor,
						IconImage = Resources.Modern2AlertInfo
					},
					new ActionSettings
					{
						ActionBackgroundColorType = ColorType.Red,
						IconBackgroundColor = Color.FromArgb(252, 253, 254),
						ShowIconBorder = true,
						IconBorderColor = alertColor2,
						IconBorderWidth = 2,
						LineColor = alertColor2,
						IconImage = Resources.Modern2AlertWarning
					}
				})
			};
			AlertActionSettings = alertSettings;
			var ifColor = Color.FromArgb(245, 105, 145);
			// Red filled style through ifColor.
			var ifSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = ifColor,
				LineColor = ifColor,
				IconImage = Resources.Modern2If
			};
			IfActionSettings = ifSettings;
			var pauseColor = Color.FromArgb(240, 105, 70);
			// Outlined red style through pauseColor.
			var pauseSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = pauseColor,
				IconBorderWidth = 2,
				LineColor = pauseColor,
				IconImage = Resources.Modern2Pause
			};
			PauseActionSettings = pauseSettings;
			var waitColor = Color.FromArgb(245, 95, 135);
			// Red filled style through waitColor. The image comes from the Modern1 resource set.
			var waitSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = waitColor,
				LineColor = waitColor,
				IconImage = Resources.Modern1UserActions,
			};
			WaitForUserActionSettings = waitSettings;
			// Red filled style with 235, 90, 90 written inline twice.
			var switchSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 90, 90),
				LineColor = Color.FromArgb(235, 90, 90),
				IconImage = Resources.Modern2Switch,
			};
			SwitchActionSettings = switchSettings;
			// mail
			var receiveSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(245, 170, 30),
				LineColor = Color.FromArgb(245, 170, 30),
				IconImage = Resources.Modern2MailProcessing,
			};
			ReceiveActionSettings = receiveSettings;			
			// Icon background and line take different colors here: the background uses 240, 150,
			// 45, while the line repeats the receive accent 245, 170, 30.
			var sendSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(240, 150, 45),
				LineColor = Color.FromArgb(245, 170, 30),
				IconImage = Resources.Modern2MailSendProcessing,
			};
			SendActionSettings = sendSettings;
			// owncode
			var csharpSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 85, 85),
				LineColor = Color.FromArgb(235, 85, 85),
				IconImage = Resources.Modern2CSharp,
			};
			CSharpActionSettings = csharpSettings;
			// Red filled style in the same 235, 85, 85 as the C# settings, with the Visual Studio
			// project image.
			var csharpProjectSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 85, 85),
				LineColor = Color.FromArgb(235, 85, 85),
				IconImage = Resources.Modern2VisualStudioProject,
			};
			VisualStudioProjectActionSettings = csharpProjectSettings;
			var jsMacrosSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(225, 110, 110),
				LineColor = Color.FromArgb(225, 110, 11),
				IconImage = Resources.Modern2JavaScript,
			};
			JavaScriptActionSettings = jsMacrosSettings;
			// Red filled style in 225, 110, 110 for both the icon background and the line. No icon
			// entry in this theme carries a PHP tag.
			var phpSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(225, 110, 110),
				LineColor = Color.FromArgb(225, 110, 110),
				IconImage = Resources.Modern2PHP,
			};
			PHPActionSettings = phpSettings;
			// Red filled style in 235, 110, 90, matching the action|OwnCode|LaunchProgram icon
			// tint.
			var processStartSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Red,
				IconBackgroundColor = Color.FromArgb(235, 110, 90),
				LineColor = Color.FromArgb(235, 110, 90),
				IconImage = Resources.Modern2ProcessStart,
			};
			ProcessStartActionSettings = processStartSettings;
			// project in project
			var pluginColor = Color.FromArgb(30, 185, 140);
			// Outlined green style through pluginColor, which sets both the border and the line.
			var pluginSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(252, 253, 254),
				ShowIconBorder = true,
				IconBorderColor = pluginColor,
				IconBorderWidth = 2,
				LineColor = pluginColor,
				IconImage = Resources.Modern2Plugin
			};
			PluginActionSettings = pluginSettings;
			// Green filled style with its accent written inline twice.
			var pipSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundColor = Color.FromArgb(130, 180, 145),
				LineColor = Color.FromArgb(130, 180, 145),
				IconImage = Resources.Modern2ProjectInProject,
			};
			ProjectInProjectActionSettings = pipSettings;
			// proxy checker
			var getProxySettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Orange,
				IconBackgroundColor = Color.FromArgb(240, 130, 30),
				LineColor = Color.FromArgb(240, 130, 30),
				IconImage = Resources.Modern2GetProxy,
			};
			GetProxyActionSettings = getProxySettings;
			// browser
			var asyncCaptchaColor = Color.FromArgb(95, 145, 195);
			// Blue filled style. The asynchronous and plain captcha settings share 95, 145, 195
			// but use separate locals and different images.
			var asyncCaptchaSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = asyncCaptchaColor,
				LineColor = asyncCaptchaColor,
				IconImage = Resources.Modern2AsyncCaptchaRecognition,
			};
			AsyncCaptchaActionSettings = asyncCaptchaSettings;
			var captchaColor = Color.FromArgb(95, 145, 195);
			// Blue filled style through captchaColor, matching the HTMLElement|Recognize icon
			// tint.
			var captchaSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = captchaColor,
				LineColor = captchaColor,
				IconImage = Resources.Modern2CaptchaRecognition,
			};
			CaptchaActionSettings = captchaSettings;
			var dataColor = Color.FromArgb(50, 135, 235);
			// Blue filled style through dataColor, with the DOM image.
			var dataSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = dataColor,
				LineColor = dataColor,
				IconImage = Resources.Modern2DOM,
			};
			DataActionSettings = dataSettings;
			var getColor1 = Color.FromArgb(110, 140, 220);
			// Blue filled style through getColor1, matching the HTMLElement|GetAttribute icon
			// tint.
			var getSettings1 =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = getColor1,
				LineColor = getColor1,
				IconImage = Resources.Modern2GetValue,
			};
			GetValueActionSettings = getSettings1;
			var navigateColor = Color.FromArgb(30, 175, 245);
			// Blue filled style through navigateColor, matching the CMD_NAVIGATE icon tint.
			var navigateSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = navigateColor,
				LineColor = navigateColor,
				IconImage = Resources.Modern2Navigate,
			};
			NavigateActionSettings = navigateSettings;
			var parsePageColor = Color.FromArgb(70, 185, 230);
			// Blue filled style through parsePageColor.
			var parsePageSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = parsePageColor,
				LineColor = parsePageColor,
				IconImage = Resources.Modern2ParsePage,
			};
			ParsePageActionSettings = parsePageSettings;
			var riseEvColor = Color.FromArgb(140, 120, 230);
			// Purple filled style through riseEvColor. The same purple is reused inline below for
			// the HTML element touch and swipe settings.
			var riseEvSettings1 = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Purple,
				IconBackgroundColor = riseEvColor,
				LineColor = riseEvColor,
				IconImage = Resources.Modern2RiseEvent,
			};
			RiseEventActionSettings = riseEvSettings1;
			var setValueColor = Color.FromArgb(85, 135, 225);
			// Blue filled style through setValueColor, matching the HTMLElement|SetAttribute icon
			// tint.
			var setValueSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = setValueColor,
				LineColor = setValueColor,
				IconImage = Resources.Modern2SetValue,
			};
			SetValueActionSettings = setValueSettings;
			var recaptchaColor = Color.FromArgb(110, 140, 250);
			// Blue filled style through recaptchaColor.
			var recaptchaSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = recaptchaColor,
				LineColor = recaptchaColor,
				IconImage = Resources.Modern2SolveRecaptcha2,
			};
			SolveReCaptcha2ActionSettings = recaptchaSettings;
			// Blue filled style with 55, 180, 215 written inline twice.
			var hCaptchaSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = Color.FromArgb(55, 180, 215),
				LineColor = Color.FromArgb(55, 180, 215),
				IconImage = Resources.Modern2SolveHCaptcha,
			};
			SolveHCaptchaActionSettings = hCaptchaSettings;
			// Blue filled style in the tab accent 65, 160, 250 with the tab-settings image, stored
			// in TabSettingsActionSettings.
			var timeOutSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = Color.FromArgb(65, 160, 250),
				LineColor = Color.FromArgb(65, 160, 250),
				IconImage = Resources.Modern2TabSettings,
			};
			TabSettingsActionSettings = timeOutSettings;
			// Purple filled style in 140, 120, 230 with the PNG touch image.
			var touchEvSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Purple,
				IconBackgroundColor = Color.FromArgb(140, 120, 230),
				LineColor = Color.FromArgb(140, 120, 230),
				IconImage = Resources.Modern2TouchPng,
			};
			HtmlElementTouchActionSettings = touchEvSettings;
			// Purple filled style in 140, 120, 230 with the PNG swipe image.
			var swipeEvSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Purple,
				IconBackgroundColor = Color.FromArgb(140, 120, 230),
				LineColor = Color.FromArgb(140, 120, 230),
				IconImage = Resources.Modern2SwipePng
			};
			HtmlElementSwipeActionSettings = swipeEvSettings;
			var checkTextColor = Color.FromArgb(50, 135, 235);
			// The icon background goes through checkTextColor while the line repeats the same RGB
			// inline, so the two values must be edited together.
			var checkTextSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Blue,
				IconBackgroundColor = checkTextColor,
				LineColor = Color.FromArgb(50, 135, 235),
				IconImage = Resources.Modern2CheckTextPng,
			};
			CheckTextActionSettings = checkTextSettings;
			// table
			var tabOperationColor = Color.FromArgb(40, 170, 140);
			// Transparent style like the list settings. Only the line carries tabOperationColor.
			var tabOperationSettings =  new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundIsTransparent = true,
				LineColor = tabOperationColor,
				IconImage = Resources.Modern2TableOperation,
			};
			TableOperationsActionSettings = tabOperationSettings;
			// google spreadsheet
			var gsOperationColor = Color.FromArgb(40, 170, 140);
			// Transparent style with its own local holding the same RGB as the table accent; this
			// is the last property the constructor assigns.
			var gsOperationSettings = new ActionSettings
			{
				ActionBackgroundColorType = ColorType.Green,
				IconBackgroundIsTransparent = true,
				LineColor = gsOperationColor,
				IconImage = Resources.Modern2GoogleSpreadsheetOperation,
			};
			GoogleSpreadsheetOperationsActionSettings = gsOperationSettings;
		}
	}
}
