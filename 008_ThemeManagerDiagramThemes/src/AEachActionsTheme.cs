/*
 * Holds the types that describe how each kind of action is drawn, and the abstract catalog a theme
 * fills with them. SvgIconSettings pairs an SVG or a text icon with a color and turns either into
 * a bitmap. PortTheme, ActionSettings and StartActionSettings are plain holders whose internal
 * setters let only this assembly populate them. AEachActionsTheme exposes one ActionSettings per
 * action kind, the start and end node colors, static block images and icons, and a tag lookup over
 * its icon list.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Svg;
using ThemeManager.Properties;


namespace ThemeManager.DiagramThemes
{
	/// <summary>
	/// One icon entry: either SvgIcon or TextIcon can be rendered, IconColor tints whichever is
	/// used, and TagForSearch is the key GetIconSettings compares against.
	/// </summary>
	public class SvgIconSettings
	{
		public SvgImage SvgIcon { get; internal set; }
		public string TextIcon { get; internal set; }
		public string TagForSearch { get; internal set; } = "";
		public Color IconColor { get; internal set; }
		/// <summary>
		/// Defaults to true, so GetColoredSvgIcon recolors SvgIcon with IconColor unless this is
		/// switched off.
		/// </summary>
		public bool UseColorForSvg { get; internal set; } = true;

		/// <summary>
		/// Renders the possibly recolored SVG onto a new bitmap of imgSize. SvgIcon must be set,
		/// because otherwise GetColoredSvgIcon returns null and the render call is made on that
		/// result. The returned Bitmap is disposable and owned by the caller.
		/// </summary>
		public virtual Image ConvertColoredSvgToImage(Size imgSize)
		{
			var image = new Bitmap(imgSize.Width, imgSize.Height);
			using (var g = Graphics.FromImage(image))
				GetColoredSvgIcon().RenderToGraphics(g, null, 1.0);

			return image;
		}

		/// <summary>
		/// Returns null when no SVG is set. When recoloring, it works on a clone made by
		/// SvgImage.Clone with ChangeColorAction, so the shared SvgIcon instance is not repainted;
		/// otherwise the original instance is returned as is.
		/// </summary>
		public virtual SvgImage GetColoredSvgIcon()
		{
			if (SvgIcon == null)
				return null;

			if (UseColorForSvg)
				return SvgIcon.Clone(ChangeColorAction);

			return SvgIcon;
		}

		/// <summary>
		/// Returns null for a null or empty TextIcon. Otherwise the whole TextIcon string, not just
		/// its first character, is drawn in IconColor.
		/// </summary>
		public virtual Image GetColoredTextIcon(Font font, Size imgSize)
		{
			if (String.IsNullOrEmpty(TextIcon))
				return null;

			return CreateIconFromLetter(TextIcon, IconColor, font, imgSize);
		}



		/// <summary>
		/// Draws the string as a filled outline path, centered horizontally and vertically in a
		/// rectangle of imgSize, with anti-aliasing. It uses the font's family and style. font.Size
		/// is passed directly as the path's em size, so it is taken in the bitmap's pixel units
		/// without conversion from the font's own unit.
		/// </summary>
		internal static Image CreateIconFromLetter(string letter, Color fontColor, Font font, Size imgSize)
		{
			var img = new Bitmap(imgSize.Width, imgSize.Height);
			using (var g = Graphics.FromImage(img))
			{
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				using (var backgroundBrush = new SolidBrush(Color.White))
				using (var brush = new SolidBrush(fontColor))
				using (var path = new System.Drawing.Drawing2D.GraphicsPath())
				{
					// The cast turns the FontStyle flags into the int style that AddString
					// expects; for example, Bold | Italic gives 1 + 2 = 3.
					path.AddString(letter, font.FontFamily, (int)font.Style, font.Size, new Rectangle(Point.Empty, imgSize), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
					g.FillPath(brush, path);
				}
			}
			return img;
		}

		/// <summary>
		/// Used as the Clone callback: it sets the Fill entry of the table it receives to IconColor
		/// as an HTML color string. A color built with FromArgb(30, 144, 255) becomes #1E90FF.
		/// ColorTranslator.ToHtml drops the alpha channel and returns a name instead for named
		/// colors.
		/// </summary>
		private void ChangeColorAction(SvgElement element, System.Collections.Hashtable dataTable)
		{
			dataTable["Fill"] = ColorTranslator.ToHtml(IconColor);
		}
	}


	/// <summary>
	/// Border width and colors for one port; AActionTheme exposes one of these for each port kind.
	/// </summary>
	public class PortTheme
	{
		public float PortBorderWidth { get; internal set; }
		public Color PortBorderColor { get; internal set; }
		public Color PortBackgroundColor { get; internal set; }
		public Color PortSelectedColor { get; internal set; }
	}
	public class IconTextSettings
	{
		public string Text { get; internal set; }
		public Font Font { get; internal set; }
		public Color FontColot { get; internal set; }
	}
	/// <summary>
	/// Per-action-kind drawing options. IconBorderWidth defaults to 1, while the other members keep
	/// their type defaults: an unset color is Color.Empty, and an unset IconTextSettings, IconImage
	/// or AdditionalActionSettings is null.
	/// </summary>
	public class ActionSettings
	{
		public bool IconBackgroundIsTransparent { get; internal set; }
		public Color IconBackgroundColor { get; internal set; }
		public ColorType ActionBackgroundColorType { get; internal set; }
		public bool ShowIconBorder { get; internal set; }
		public int IconBorderWidth { get; internal set; } = 1;
		public Color IconBorderColor { get; internal set; }
		public Color LineColor { get; internal set; }
		public IconTextSettings IconTextSettings { get; internal set; }
		public Image IconImage { get; internal set; }

		/// <summary>
		/// Further ActionSettings held under this one. The collection is read-only to consumers and
		/// can be replaced only from within this assembly.
		/// </summary>
		public ReadOnlyCollection<ActionSettings> AdditionalActionSettings { get; internal set; }
	}
	/// <summary>
	/// Colors for the start and end nodes; AEachActionsTheme uses this one type for StartColor,
	/// GoodEndColor and BadEndColor.
	/// </summary>
	public class StartActionSettings
	{
		public Color BackgroundColor { get; internal set; }
		public Color FontColor { get; internal set; }
		public Color BorderColor { get; internal set; }
		public Color LineColor { get; internal set; }
	}

	public abstract class AEachActionsTheme
	{
		/// <summary>
		/// Scans IconsSettings in order with case-sensitive ordinal string equality. It returns the
		/// first match, so with duplicate tags the later entries are never found, and it returns
		/// null when nothing matches.
		/// </summary>
		public SvgIconSettings GetIconSettings(string tagForSearch)
		{
			return IconsSettings.FirstOrDefault(s => s.TagForSearch == tagForSearch);
		}



		/// <summary>
		/// Read again on every GetIconSettings call, so an override that builds a new collection
		/// each time repeats that work for each lookup.
		/// </summary>
		public abstract ReadOnlyCollection<SvgIconSettings> IconsSettings { get; }

		public abstract StartActionSettings StartColor { get; }

		public abstract StartActionSettings GoodEndColor { get; }

		public abstract StartActionSettings BadEndColor { get; }


		/// <summary>
		/// The only static block image without a default, so every concrete theme must supply it.
		/// </summary>
		public abstract SvgImage StaticBlockBarMenuImage { get; }

		/// <summary>
		/// These defaults load their resources once, when the theme object is constructed, and keep
		/// them for its lifetime. An override changes what callers see, but the base initializer
		/// still runs and loads the default resource.
		/// </summary>
		public virtual SvgImage StaticBlockBotUIImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockBotUI;
		public virtual SvgImage StaticBlockFtpConnectImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockFtpConnection;
		public virtual SvgImage StaticBlockGACRefImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockGACReferences;
		public virtual SvgImage StaticBlockInputSettingsImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockInputSettings;
        public virtual SvgImage StaticBlockListImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockList;
        public virtual SvgImage StaticBlockMainSettingsImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockMainSettings;
		public virtual SvgImage StaticBlockOwnCodeUsingImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockOwnCodeUsing;
		public virtual SvgImage StaticBlockProfileImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockProfile;
        public virtual SvgImage StaticBlockProtectionImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockProtection;
        public virtual SvgImage StaticBlockTableImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockTable;
		public virtual SvgImage StaticBlockGoogleSpreadsheetImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockGoogleSpreadsheet;
		public virtual SvgImage StaticBlockVariableImage { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockVariables;

		/// <summary>
		/// Icon-format counterparts of the static block images, initialized the same way, once per
		/// theme object.
		/// </summary>
		public virtual Icon StaticBlockListIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockListIcon;
		public virtual Icon StaticBlockTableIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockTableIcon;
		public virtual Icon StaticBlockGoogleSpreadsheetIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockGoogleSpreadsheetIcon;
		public virtual Icon StaticBlockBotUIIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockBotUIIcon;
		public virtual Icon StaticBlockFtpConnectionIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockFtpConnectionIcon;
		public virtual Icon StaticBlockGACReferencesIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockGACReferencesIcon;
		public virtual Icon StaticBlockInputSettingsIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockInputSettingsIcon;
		public virtual Icon StaticBlockMainSettingsIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockMainSettingsIcon;
		public virtual Icon StaticBlockOwnCodeUsingsIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockOwnCodeUsingIcon;
		public virtual Icon StaticBlockProfileIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockProfileIcon;
		public virtual Icon StaticBlockProtectionIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockProtectionIcon;
		public virtual Icon StaticBlockVariablesIcon { get; } = ThemeManager.Properties.Resources.DefaultStaticBlockVariablesIcon;


		/// <summary>
		/// Each property from here on is abstract, so a concrete theme must return an
		/// ActionSettings for every action kind; the base class offers no fallback between them.
		/// </summary>
		public abstract ActionSettings SettingsActionSettings { get; }
		public abstract ActionSettings TabManageActionSettings { get; }
		public abstract ActionSettings CookiesActionSettings { get; }
		public abstract ActionSettings ExtensionsActionSettings { get; }
		public abstract ActionSettings WaitForUserActionSettings { get; }

		public abstract ActionSettings ZbIntegrationActionSettings { get; }
		public abstract ActionSettings ArticleExtractionActionSettings { get; }
		public abstract ActionSettings ContextRecognitionActionSettings { get; }
		public abstract ActionSettings DbActionSettings { get; }
		public abstract ActionSettings DirectoriesActionSettings { get; }
		public abstract ActionSettings FilesActionSettings { get; }
		public abstract ActionSettings ImageProcessingActionSettings { get; }
		public abstract ActionSettings JsonXmlActionSettings { get; }
		public abstract ActionSettings ProfileActionSettings { get; }
		public abstract ActionSettings RandomGenerateActionSettings { get; }
		public abstract ActionSettings SmsActionSettings { get; }
		public abstract ActionSettings TextProcessingActionSettings { get; }
		public abstract ActionSettings VariableProcessingActionSettings { get; }
		public abstract ActionSettings WordAiSpintaxActionSettings { get; }

		public abstract ActionSettings AvdOperationsActionSettings { get; }
		public abstract ActionSettings CaptchaDroidActionSettings { get; }
		public abstract ActionSettings GetValueDroidActionSettings { get; }
		public abstract ActionSettings RiseEventDroidActionSettings { get; }
		public abstract ActionSettings SetValueDroidActionSettings { get; }
		public abstract ActionSettings ImageClickDroidActionSettings { get; }
		public abstract ActionSettings KeysDroidActionSettings { get; }
		public abstract ActionSettings SwipeActionSettings { get; }
		public abstract ActionSettings TouchActionSettings { get; }
		public abstract ActionSettings UtilsActionSettings { get; }

		public abstract ActionSettings ImageClickActionSettings { get; }
		public abstract ActionSettings KeysActionSettings { get; }
		public abstract ActionSettings MouseActionSettings { get; }
		public abstract ActionSettings PageviewSimulationActionSettings { get; }

		public abstract ActionSettings DirectoriesFtpActionSettings { get; }
		public abstract ActionSettings FilesFtpActionSettings { get; }
		public abstract ActionSettings GetActionSettings { get; }
		public abstract ActionSettings PostActionSettings { get; }
		public abstract ActionSettings PutActionSettings { get; }
		public abstract ActionSettings DeleteActionSettings { get; }
		public abstract ActionSettings HeadActionSettings { get; }
		public abstract ActionSettings OptionsActionSettings { get; }
		public abstract ActionSettings PatchActionSettings { get; }
		public abstract ActionSettings TraceActionSettings { get; }

		public abstract ActionSettings ListOperationsActionSettings { get; }
		public abstract ActionSettings AlertActionSettings { get; }
		public abstract ActionSettings IfActionSettings { get; }
		public abstract ActionSettings PauseActionSettings { get; }
		public abstract ActionSettings SwitchActionSettings { get; }
		public abstract ActionSettings ReceiveActionSettings { get; }
		public abstract ActionSettings SendActionSettings { get; }

		public abstract ActionSettings CSharpActionSettings { get; }
		public abstract ActionSettings VisualStudioProjectActionSettings { get; }
		public abstract ActionSettings JavaScriptActionSettings { get; }
		public abstract ActionSettings PHPActionSettings { get; }
		public abstract ActionSettings ProcessStartActionSettings { get; }
		public abstract ActionSettings PluginActionSettings { get; }
		public abstract ActionSettings ProjectInProjectActionSettings { get; }

		public abstract ActionSettings GetProxyActionSettings { get; }
		public abstract ActionSettings AsyncCaptchaActionSettings { get; }
		public abstract ActionSettings CaptchaActionSettings { get; }
		public abstract ActionSettings DataActionSettings { get; }
		public abstract ActionSettings GetValueActionSettings { get; }
		public abstract ActionSettings NavigateActionSettings { get; }
		public abstract ActionSettings ParsePageActionSettings { get; }
		public abstract ActionSettings RiseEventActionSettings { get; }
		public abstract ActionSettings SetValueActionSettings { get; }
		public abstract ActionSettings SolveReCaptcha2ActionSettings { get; }
		public abstract ActionSettings SolveHCaptchaActionSettings { get; }
		public abstract ActionSettings TabSettingsActionSettings { get; }
		public abstract ActionSettings HtmlElementTouchActionSettings { get; }
		public abstract ActionSettings HtmlElementSwipeActionSettings { get; }
		public abstract ActionSettings CheckTextActionSettings { get; }

		public abstract ActionSettings TableOperationsActionSettings { get; }
		public abstract ActionSettings GoogleSpreadsheetOperationsActionSettings { get; }
	}
}
