/*
 * Turns one inner DevExpress LabelControl into a clickable button with images, text, tooltips and
 * an optional checked state. Public setters store values in fields and call Refresh. Unless
 * initialization or another refresh is in progress, Refresh runs the routine for the current
 * ButtonStyle, which copies text, alignment, back colors, images and sizes onto the inner label.
 * Four LabelButtonAppearance objects hold per-state settings (normal, hovered, pressed, disabled).
 * AppearanceOnPropertyChanging keeps the "common" image values and the per-state image values from
 * being used together. Mouse input arrives only through the inner label and is re-raised as the
 * Custom* events; a mouse-down followed by a mouse-up forms a click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;

namespace CyneRex.GlobalControls.AdditionalControls
{
	/// <summary>
	/// Implements ISupportInitialize so the designer's BeginInit/EndInit pair turns many property
	/// assignments into one Refresh at EndInit.
	/// </summary>
	public class LabelButton : XtraUserControl, ISupportInitialize
	{
		#region Private vars

		private ControlCondition   _controlCondition;
		/// <summary>
		/// Copied into the inner label's IndentBetweenImageAndText only by the Simple-style
		/// refresh; the BackgroundImage style leaves the label's value as it was.
		/// </summary>
		private int                _indentBetweenImageAndText = -1; 

		/// <summary>
		/// Raised while this control itself rewrites image values on the appearances, so
		/// AppearanceOnPropertyChanging ignores those echoed changes instead of reacting to them
		/// again.
		/// </summary>
		private bool               _stopEventOnChange;
		/// <summary>
		/// Re-entrance guard for Refresh: true for the length of one refresh pass, so setters
		/// reached during that pass do not start a nested pass.
		/// </summary>
		protected bool             _alreadyUpdate;
		/// <summary>
		/// True between BeginInit and EndInit; while it is set, Refresh returns without doing
		/// anything.
		/// </summary>
		protected bool             _processInitializeStart;

		/// <summary>
		/// Set on mouse-down over the inner label and consumed on mouse-up; a mouse-up without a
		/// preceding down in this control produces no click and no toggle.
		/// </summary>
		private bool               _mouseClickUnderControl;
		/// <summary>
		/// Selects which routine Refresh runs. A value other than Simple or BackgroundImage makes
		/// Refresh only resume layout and repaint.
		/// </summary>
		private ButtonStyle        _buttonStyle;
		
		private SvgImage           _commonLargeSvgImage;
		private SvgImage           _commonSmallSvgImage;
		private Image              _commonImage;
		private ImageCollection    _images16;
		private ImageCollection    _images32;
		/// <summary>
		/// -1 means "no common index"; any other value is used for all four states and overrides
		/// their own ImageIndex16.
		/// </summary>
		private int                _commonImageIndex16 = -1;
		private int                _commonImageIndex32 = -1;
		private ContentAlignment   _textAlignment = ContentAlignment.MiddleCenter;
		private readonly LabelButtonAppearance _appearanceNormal;
		private readonly LabelButtonAppearance _appearancePressed;
		private readonly LabelButtonAppearance _appearanceHovered;
		private readonly LabelButtonAppearance _appearanceDisabled;
		private string             _text;
		/// <summary>
		/// Color.Empty means "not set": the refresh routines then fall back to StyleInfo's text
		/// color, and to _defaultTextColor when that is null.
		/// </summary>
		private Color              _textColor;
		private string             _toolTipTitle    = "";
		private string             _toolTipShortcut = "";
		private string             _toolTipDescription = "";
		private ToolTipAnchor      _toolTipAnchor = ToolTipAnchor.Default;
		/// <summary>
		/// Reused by every RefreshToolTip call, which overwrites its title and contents each time.
		/// </summary>
		private SuperToolTipSetupArgs _supertipArgs = new SuperToolTipSetupArgs();
		/// <summary>
		/// Applied to the inner label only when AutoSizeByContent is on and the label ends up with
		/// non-empty text.
		/// </summary>
		private LabelAutoSizeMode  _labelAutoSizeMode = LabelAutoSizeMode.Vertical;
		private bool               _autoSizeByContent;
		/// <summary>
		/// Holds the Small, Medium and Large settings plus the auto-size settings; SizeMode picks
		/// which one the Simple style uses.
		/// </summary>
		private readonly LabelButtonLayout _labelLayout;

		private LabelButtonSizeMode _sizeMode = LabelButtonSizeMode.Medium;
		private bool                _visible  = true;
		private bool                _actAsCheckButton;
		/// <summary>
		/// Selects the pressed appearance as the resting look only when ActAsCheckButton is also
		/// true.
		/// </summary>
		private bool _bChecked;
		/// <summary>
		/// Forces the hovered look regardless of where the mouse actually is.
		/// </summary>
		private bool _hovered;

		private IContainer   components;
		/// <summary>
		/// The only child control. All drawing, sizing and mouse input go through it; many public
		/// properties forward to it.
		/// </summary>
		private LabelControl lc;

		#endregion

		#region Properties

		[Category("1stProperties.Style")]
		[Description("Gets or sets indent Between Image And Text")]
		[DefaultValue(-1)]
		public int IndentBetweenImageAndText
		{
			get
			{
				return _indentBetweenImageAndText;
			}
			set
			{
				// Equal values return early, so reassigning the same value does not cost a
				// Refresh.
				if(_indentBetweenImageAndText == value)
				{
					return;
				}

				_indentBetweenImageAndText = value;

				Refresh();
			}
		}

		[Category("1stProperties.Style")]
		[Description("Gets or sets button display style.")]
		[DefaultValue(typeof(ButtonStyle), "Simple")]
		public ButtonStyle ButtonStyle
		{
			get
			{
				return _buttonStyle;
			}
			set
			{
				if(_buttonStyle == value)
				{
					return;
				}

				_buttonStyle = value;
				Refresh();
			}
		}

		[Category("1stProperties.Style")]
		[Description("Get or Set large svg image for button. Work in large, medium mode." +
		             " Work in small mode if you have not installed a small svg image")]
		[Editor("DevExpress.Utils.Design.SvgImageEditor, DevExpress.Design.v18.2", typeof(UITypeEditor))]
		[DefaultValue(null)]
		public SvgImage CommonLargeSvgImage
		{
			get
			{
				return _commonLargeSvgImage;
			}
			set
			{
				if(_commonLargeSvgImage == value)
				{
					return;
				}

				_commonLargeSvgImage = value;
				Refresh();
			}
		}

		[Category("1stProperties.Style")]
		[Description("Get or Set svg image for button. Work only in small mode")]
		[Editor("DevExpress.Utils.Design.SvgImageEditor, DevExpress.Design.v18.2", typeof(UITypeEditor))]
		[DefaultValue(null)]
		public SvgImage CommonSmallSvgImage
		{
			get
			{
				return _commonSmallSvgImage;
			}
			set
			{
				if(_commonSmallSvgImage == value)
				{
					return;
				}

				_commonSmallSvgImage = value;
				Refresh();
			}
		}

		[Category("1stProperties.Style")]
		[Description("Gets or sets the image for button.")]
		[Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v18.2", typeof(UITypeEditor))]
		[DefaultValue(null)]
		public Image CommonImage
		{
			get
			{
				return _commonImage;
			}
			set
			{
				// The flag stops the four appearance clears below from each running
				// AppearanceOnPropertyChanging and its Refresh; a single Refresh runs here
				// instead.
				_stopEventOnChange = true;
				_commonImage = value;
				// A common image and per-state images are not used together: a non-null value
				// clears all four state images. Assigning null leaves the state images as they
				// are.
				if(_commonImage != null)
				{
					AppearanceNormal.Image = null;
					AppearanceHovered.Image = null;
					AppearancePressed.Image = null;
					AppearanceDisabled.Image = null;
				}
				Refresh();
				_stopEventOnChange = false;
			}
		}

		[Category("1stProperties.Style")]
		[Description("Get or Set an array of pictures of size 32x32")]
		[TypeConverter(typeof(ImageCollectionImagesConverter))]
		[DefaultValue(null)]
		public ImageCollection Images32
		{
			get
			{
				return _images32;
			}
			set
			{
				if(_images32 == value)
				{
					return;
				}

				_images32 =  value;

				Refresh();
			}
		}

		[Category("1stProperties.Style")]
		[Description("Get or Set an array of pictures of size 16x16")]
		[TypeConverter(typeof(ImageCollectionImagesConverter))]
		[DefaultValue(null)]
		public ImageCollection Images16
		{
			get
			{
				return _images16;
			}
			set
			{
				if(_images16 == value)
				{
					return;
				}

				_images16 = value;

				Refresh();
			}
		}

		[Category("1stProperties.Style")]
		[Description("Get or Set the index of the image from the array Images32")]
		[ImageList("Images32")]
		[Editor(typeof(ImageIndexesEditor), typeof(UITypeEditor))]
		[DefaultValue(-1)]
		public int CommonImageIndex32
		{
			get
			{
				return _commonImageIndex32;
			}
			set
			{
				_stopEventOnChange = true;
				_commonImageIndex32 = value;
				// For example, setting 3 resets every state's ImageIndex32 to -1, so index 3 is
				// shown in all states. Setting -1 leaves the state indexes untouched.
				if(_commonImageIndex32 != -1)
				{
					AppearanceNormal.ImageIndex32 = -1;
					AppearanceHovered.ImageIndex32 = -1;
					AppearancePressed.ImageIndex32 = -1;
					AppearanceDisabled.ImageIndex32 = -1;
				}
				Refresh();
				_stopEventOnChange = false;
			}
		}

		[Category("1stProperties.Style")]
		[Description("Get or Set the index of the image from the array Images16")]
		[ImageList("Images16")]
		[Editor(typeof(ImageIndexesEditor), typeof(UITypeEditor))]
		[DefaultValue(-1)]
		public int CommonImageIndex16
		{
			get
			{
				return _commonImageIndex16;
			}
			set
			{
				_stopEventOnChange = true;
				_commonImageIndex16 = value;
				// Same exclusivity as CommonImageIndex32, but for the 16x16 collection used in
				// Small mode.
				if(_commonImageIndex16 != -1)
				{
					AppearanceNormal.ImageIndex16 = -1;
					AppearanceHovered.ImageIndex16 = -1;
					AppearancePressed.ImageIndex16 = -1;
					AppearanceDisabled.ImageIndex16 = -1;
				}
				Refresh();
				_stopEventOnChange = false;
			}
		}

		[Category("1stProperties.Style")]
		[Description("Get the appearance settings used to paint the label.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LabelButtonAppearance AppearanceNormal
		{
			get
			{
				return _appearanceNormal;
			}
		}

		[Category("1stProperties.Style")]
		[Description("Provides access to the appearance settings applied when the current label is clicked.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LabelButtonAppearance AppearancePressed
		{
			get
			{
				return _appearancePressed;
			}
		}

		[Category("1stProperties.Style")]
		[Description("Provides access to the appearance settings applied when the current label is hovered over with the mouse pointer.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LabelButtonAppearance AppearanceHovered
		{
			get
			{
				return _appearanceHovered;
			}
		}

		[Category("1stProperties.Style")]
		[Description("Provides access to the appearance settings applied when the current label is disabled.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LabelButtonAppearance AppearanceDisabled
		{
			get
			{
				return _appearanceDisabled;
			}
		}

		[RefreshProperties(RefreshProperties.All)]
		[Category("1stProperties.Style")]
		[Description("Gets or sets the cursor that is displayed when the mouse pointer is over element")]
		[TypeConverter(typeof(DXCursorConverter))]
		public virtual Cursor CursorUnderControl
		{
			get
			{
				return OwnLabelControl.Cursor;
			}

			set
			{
				OwnLabelControl.Cursor = value;
			}
		}

		[Category("1stProperties.Text")]
		[Description("Gets or Set the control's foreground color")]
		public Color TextColor
		{
			get
			{
				return _textColor;
			}

			set
			{
				if(_textColor == value)
				{
					return;
				}

				_textColor = value;
				Refresh();
			}
		}

		[Category("1stProperties.Text")]
		[Description("Gets or Set text size used to display the control's content")]
		public Font TextSize
		{
			get
			{
				return OwnLabelControl.Font;
			}

			set
			{
				OwnLabelControl.Font = value;
			}
		}

		[Category("1stProperties.Text")]
		[Description("Get or Set the text for this button. It will be shown, if SizeMode is set to Large.")]
		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
		[DefaultValue(null)]
		public string MainText
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
				Refresh();
			}
		}

		[Category("1stProperties.Text")]
		[Description("Get or Set the text alignment. This option is only used if only text is displayed.")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		public ContentAlignment TextAlignment
		{
			get
			{
				return _textAlignment;
			}
			set
			{
				if(_textAlignment == value)
				{
					return;
				}

				_textAlignment = value;
				Refresh();
			}
		}

		[Category("1stProperties.ToolTip")]
		[Description("Get or Set text which will be displayed on hover")]
		[DefaultValue("")]
		public string ToolTipDescription
		{
			get
			{
				return _toolTipDescription;
			}
			set
			{
				_toolTipDescription = value;
				RefreshToolTip();
			}
		}

		[Category("1stProperties.ToolTip")]
		[Description("Get or Set caption which will be displayed on hover")]
		[DefaultValue("")]
		public string ToolTipTitle
		{
			get
			{
				return _toolTipTitle;
			}
			set
			{
				_toolTipTitle = value;
				RefreshToolTip();
			}
		}

		[Category("1stProperties.ToolTip")]
		[Description("Get or Set text which will be displayed on hover")]
		[DefaultValue(ToolTipAnchor.Default)]
		public ToolTipAnchor ToolTipAnchor
		{
			get
			{
				return _toolTipAnchor;
			}
			set
			{
				if(_toolTipAnchor == value)
				{
					return;
				}

				_toolTipAnchor = value;
				RefreshToolTip();
			}
		}

		[Category("1stProperties.ToolTip")]
		[Description("Get or Set shortcut as string. Use only as information and add to ToolTipTitle")]
		[DefaultValue("")]
		public string ToolTipShortcut
		{
			get
			{
				return _toolTipShortcut;
			}
			set
			{
				_toolTipShortcut = value;
				RefreshToolTip();
			}
		}

		[Category("1stProperties.Size")]
		[Description("Get or Set auto size mode for label control. None - auto size disable.")]
		[DefaultValue(LabelAutoSizeMode.Vertical )]
		public LabelAutoSizeMode AutoSizeModeMain
		{
			get
			{
				return _labelAutoSizeMode;
			}
			set
			{
				_labelAutoSizeMode = value;
				Refresh();
			}
		}

		[Category("1stProperties.Size")]
		[Description("Get layout setting")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LabelButtonLayout LabelLayout
		{
			get
			{
				return _labelLayout;
			}
		}

		[Category("1stProperties.Size")]
		[Description("Get or Set a value that indicates whether the control should be resized relative to the content.")]
		[DefaultValue(false)]
		public bool AutoSizeByContent
		{
			get
			{
				return _autoSizeByContent;
			}
			set
			{
				if(_autoSizeByContent == value) 
				{
					return;
				}

				_autoSizeByContent = value;
				Refresh();
			}
		}

		[Category("1stProperties.Modes")]
		[Description("Gets or sets a value indicating whether the control is displayed on the screen")]
		[DefaultValue(true)]
		public bool IsVisible
		{
			get
			{
				return _visible;
			}
			// Both the inner label and this control are hidden or shown, then a Refresh follows.
			set
			{
				if(_visible == value) 
				{
					return;
				}

				_visible = value;
				OwnLabelControl.Visible = value;
				base.Visible            = value;
				Refresh();
			}
		}

		[Category("1stProperties.Modes")]
		[Description("Gets or sets a value indicating whether the control can respond to user interaction.")]
		[DefaultValue(true)]
		public bool Enabled
		{
			get
			{
				return OwnLabelControl.Enabled;
			}
			set
			{
				OwnLabelControl.Enabled = value;
				base.Enabled            = value;
			}
		}

		[Category("1stProperties.Modes")]
		[Description("Get or Set button rendering mode. Affects the size of the element.")]
		[DefaultValue(LabelButtonSizeMode.Medium)]
		public LabelButtonSizeMode SizeMode
		{
			get
			{
				return _sizeMode;
			}
			set
			{
				_sizeMode = value;
				Refresh();
			}
		}

		[Category("1stProperties.Modes")]
		[Description("Get or Set button role.")]
		[DefaultValue(false)]
		public bool ActAsCheckButton
		{
			get
			{
				return _actAsCheckButton;
			}
			set
			{
				if(_actAsCheckButton == value)
				{
					return;
				}

				_actAsCheckButton = value;
				Refresh();
			}
		}

		[Category("1stProperties.Modes")]
		[Description("Get or Set button checked.")]
		[DefaultValue(false)]
		public bool Checked
		{
			get
			{
				return _bChecked;
			}
			// Refresh runs before the event, so handlers already see the new look. The event fires
			// for programmatic changes too, and whether or not ActAsCheckButton is set.
			set
			{
				if(_bChecked == value)
				{
					return;
				}

				_bChecked = value;
				Refresh();
				OnCustomCheckedChanged(this, EventArgs.Empty);
			}
		}

		[Category("1stProperties.Modes")]
		[Description("Get or Set button hovered style. When true sets the standard background from AppearenceHovered")]
		[DefaultValue(false)]
		public bool Hovered
		{
			get
			{
				return _hovered;
			}
			set
			{
				if(_hovered == value)
				{
					return;
				}

				_hovered = value;
				Refresh();
			}
		}

		#endregion Properties

		#region New Events
		[Category("1stProperties.Events")]
		[Description("Occurs when you click an item")]
		public event EventHandler<MouseEventArgs> CustomMouseClick;
		
		protected virtual void OnCustomMouseClick(object sender, MouseEventArgs args)
		{
			CustomMouseClick?.Invoke(sender,args);
		}

		[Category("1stProperties.Events")]
		[Description("Occurs when you double click an item")]
		public event EventHandler<MouseEventArgs> CustomMouseDoubleClick;
		
		protected virtual void OnCustomMouseDoubleClick(object sender, MouseEventArgs args)
		{
			CustomMouseDoubleClick?.Invoke(sender,args);
		}

		[Category("1stProperties.Events")]
		[Description("Occurs when the mouse pointer enters the control")]
		public event EventHandler<EventArgs> CustomMouseEnter;

		protected virtual void OnCustomMouseEnter(object sender, EventArgs args)
		{
			CustomMouseEnter?.Invoke(sender,args);
		}

		[Category("1stProperties.Events")]
		[Description("Occurs when the mouse pointer leaves the control")]
		public event EventHandler<EventArgs> CustomMouseLeave;

		protected virtual void OnCustomMouseLeave(object sender, EventArgs args)
		{
			CustomMouseLeave?.Invoke(sender,args);
		}

		/// <summary>
		/// Raised from the Checked setter after Refresh, and only when the value actually changes.
		/// </summary>
		[Category("1stProperties.Events")]
		[Description("Occurs when the mouse pointer enters the control")]
		public event EventHandler<EventArgs> CustomCheckedChanged;

		protected virtual void OnCustomCheckedChanged(object sender, EventArgs args)
		{
			CustomCheckedChanged?.Invoke(sender,args);
		}
		#endregion Events
		
		#region Hide props
		/// <summary>
		/// The members in this region forward to the base class or the inner label and are hidden
		/// from the property grid, the editor and serialization.
		/// </summary>
		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(false)]
		public Size AutoScrollMinSize 
		{
			get
			{
				return base.AutoScrollMinSize;
			}
			set
			{
				base.AutoScrollMinSize = value;
			}
		}
		
		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(false)]
		public Size AutoScrollMargin 
		{
			get
			{
				return base.AutoScrollMargin;
			}
			set
			{
				base.AutoScrollMargin = value;
			}
		}
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new public ImageLayout BackgroundImageLayout
		{
			get
			{
				return base.BackgroundImageLayout;
			}
			set
			{
				base.BackgroundImageLayout = value;
			}
		}
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new public Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new public Cursor Cursor
		{
			get
			{
				return base.Cursor;
			}
			set
			{
				base.Cursor = value;
			}
		}
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new public bool AutoScroll
		{
			get
			{
				return base.AutoScroll;
			}
			set
			{
				base.AutoScroll = value;
			}
		}
		
		/// <summary>
		/// InitializeComponent sets GrowAndShrink together with AutoSize, so this control's size
		/// follows the inner label's size.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(typeof(AutoSizeMode), "GrowAndShrink")]
		new public AutoSizeMode AutoSizeMode
		{
			get
			{
				return base.AutoSizeMode;
			}
			set
			{
				base.AutoSizeMode = value;
			}
		}

		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(true)]
        new public bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		new public Padding Padding
		{
			get
			{
				return base.Padding;
			}
			set
			{
				base.Padding = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new public Size MaximumSize
		{
			get
			{
				return OwnLabelControl.MaximumSize;
			}
			set
			{
				OwnLabelControl.MaximumSize = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new public Size MinimumSize
		{
			get
			{
				return OwnLabelControl.MinimumSize;
			}
			set
			{
				OwnLabelControl.MinimumSize = value;
			}
		}

		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(false)]
		new public Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}

		/// <summary>
		/// The getter reports this control's size, while the setter pins the inner label's minimum,
		/// maximum and size to the value. For example, Medium mode pins the label to 48x48 and the
		/// outer control then shrinks or grows to match.
		/// </summary>
		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(false)]
		public Size SizeMain
		{
			get
			{
				return base.Size;
			}
			set
			{
				MinimumSize = value;
				MaximumSize = value;
				OwnLabelControl.Size = value;
			}
		}

		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 		[Bindable(false)]
		new public Color ForeColor
		{
			get
			{
				return OwnLabelControl.ForeColor;
			}
			set
			{
				OwnLabelControl.ForeColor = value;
			}
		}

		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 		[Bindable(false)]
		new public Font Font
		{
			get
			{
				return OwnLabelControl.Font;
			}
			set
			{
				OwnLabelControl.Font = value;
			}
		}

		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 		[Bindable(false)]
		new public Color BackColor
		{
			get
			{
				return OwnLabelControl.BackColor;
			}
			set
			{
				OwnLabelControl.BackColor = value;
			}
		}

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 		[Bindable(false)]
        new public AppearanceObject Appearance
        {
            get
            {
                return base.Appearance;
            }
        }
        #endregion
		
		#region Protected Properties
		protected LabelControl OwnLabelControl
	    {
	        get 
	        {
	            return lc;
	        } 
	    }
		
		/// <summary>
		/// Priority order: a forced Hovered state first, then Checked in check mode, otherwise the
		/// normal appearance.
		/// </summary>
		protected LabelButtonAppearance ActiveNormalAppearence 
		{ 
			get
			{
				if(_hovered)
				{
					return AppearanceHovered; 
				}
				
				if(ActAsCheckButton && Checked)
				{
					return AppearancePressed;
				}

				return AppearanceNormal; 
			}
		}

		protected LabelButtonAppearance ActiveHoverAppearence 
		{ 
			get
			{
				return AppearanceHovered; 
			}
		}

		protected LabelButtonAppearance ActivePressAppearence 
		{ 
			get
			{
				return AppearancePressed; 
			}
		}

		protected LabelButtonAppearance ActiveDisableAppearence 
		{ 
			get
			{
				return AppearanceDisabled; 
			}
		}
		#endregion

		/// <summary>
		/// The order matters. BeginInit comes first, so any Refresh reached before the appearances
		/// exist returns early. The appearances must exist before Subscribe attaches to them, and
		/// EndInit performs the first real Refresh.
		/// </summary>
		public LabelButton()
		{
			BeginInit();
			InitializeComponent();
			// Created here so that RefreshToolTip can always call Setup on it.
			lc.SuperTip = new SuperToolTip();
			// The outer background is transparent, so only the inner label's back colors are
			// visible.
			Appearance.BackColor = Color.Transparent;
			Appearance.Options.UseBackColor = true;

			_labelLayout = new LabelButtonLayout(this);
			_appearanceNormal = new LabelButtonAppearance(this);
			_appearanceHovered = new LabelButtonAppearance(this);
			_appearancePressed = new LabelButtonAppearance(this);
			_appearanceDisabled = new LabelButtonAppearance(this);

			SetDefaultValues();
			Subscribe();
			EndInit();
		}
		
		public LabelButton(ControlCondition controlCondition) : this()
		{
			// Assigned after the parameterless constructor has already completed its EndInit
			// refresh.
			_controlCondition  = controlCondition;
		}
		
		/// <summary>
		/// Small is 32x32 with 16x16 SVGs; Medium is 48x48 with 32x32; Large is 64x70 with an
		/// 8-pixel top padding (leaving room for text under the image), 32x32 SVGs and ShowText on.
		/// Anything not set here keeps the LabelButtonLayout defaults.
		/// </summary>
		protected void SetDefaultValues()
		{
			_labelLayout.SettingsSmall.Size = new Size( 32, 32 );
			_labelLayout.SettingsSmall.SvgImageSize = new Size( 16, 16 );

			_labelLayout.SettingsMedium.Size = new Size( 48, 48 );
			_labelLayout.SettingsMedium.SvgImageSize = new Size( 32,32 );

			_labelLayout.SettingsLarge.Size = new Size(64, 70);
			_labelLayout.SettingsLarge.Padding = new Padding( 0, 8, 0, 0 );
			_labelLayout.SettingsLarge.SvgImageSize = new Size(32,32);
			_labelLayout.SettingsLarge.ShowText = true;
		}

		protected override void Dispose(bool disposing)
	    {
	        if(disposing)
            {
                components?.Dispose();
                // Detaches from the inner label and the appearances before the base dispose, so
                // their events no longer reach this control.
                Unsubscribe();
            }
	        base.Dispose(disposing);
	    }
		
		/// <summary>
		/// Each call attaches the handlers again. A second call without Unsubscribe makes every
		/// event forward twice.
		/// </summary>
		public void Subscribe()
		{
			OwnLabelControl.MouseDoubleClick += LcOnMouseDoubleClick;
			OwnLabelControl.MouseEnter       += LcOnMouseEnter;
			OwnLabelControl.MouseLeave       += LcOnMouseLeave;
			OwnLabelControl.MouseDown        += LcOnMouseDown;
			OwnLabelControl.MouseUp          += LcOnMouseUp;
			_appearanceNormal.PropertyChanging  += AppearanceOnPropertyChanging;
			_appearanceHovered.PropertyChanging += AppearanceOnPropertyChanging;
			_appearancePressed.PropertyChanging += AppearanceOnPropertyChanging;
			_appearanceDisabled.PropertyChanging += AppearanceOnPropertyChanging;
		}
		
		public void Unsubscribe()
		{
			OwnLabelControl.MouseDoubleClick    -= LcOnMouseDoubleClick;
			OwnLabelControl.MouseEnter          -= LcOnMouseEnter;
			OwnLabelControl.MouseLeave          -= LcOnMouseLeave;
			OwnLabelControl.MouseDown           -= LcOnMouseDown;
			OwnLabelControl.MouseUp             -= LcOnMouseUp;
			_appearanceNormal.PropertyChanging  -= AppearanceOnPropertyChanging;
			_appearanceHovered.PropertyChanging -= AppearanceOnPropertyChanging;
			_appearancePressed.PropertyChanging -= AppearanceOnPropertyChanging;
			_appearanceDisabled.PropertyChanging -= AppearanceOnPropertyChanging;
		}
		#region ISupportInitialize Members

		/// <summary>
		/// Calls are not counted: one EndInit ends any number of BeginInit calls.
		/// </summary>
		public void BeginInit()
		{
			_processInitializeStart = true;
		}

		public void EndInit()
		{
			_processInitializeStart = false;
			// Always refreshes, even if nothing changed since BeginInit.
			Refresh();
		}

		#endregion

		/// <summary>
		/// Last fallback text color, used when TextColor is Empty and StyleInfo has no text color.
		/// </summary>
		protected static readonly Color _defaultTextColor = Color.FromArgb(80, 80, 80);

		/// <summary>
		/// SuspendLayout and ResumeLayout(true) let the routines change size, padding and alignment
		/// in one pass with a single layout. base.Refresh then repaints.
		/// </summary>
		public override void Refresh()
		{
			if(_processInitializeStart)
			{
				return;
			}

			// Setters reached during a refresh can call Refresh again; this returns at once, so
			// only the outer pass does the work.
			if(_alreadyUpdate) 
			{
				return;
			}

			_alreadyUpdate = true;
			SuspendLayout();

			switch(_buttonStyle)
			{
				case ButtonStyle.Simple:
					RefreshSimpleButton();
					break;
				case ButtonStyle.BackgroundImage:
					RefreshBackgroundImageButton();
					break;
			}

			ResumeLayout(true);
			base.Refresh();
			_alreadyUpdate = false;
		}

		/// <summary>
		/// Lays out a button whose size comes from a state image. The first non-null image in the
		/// order normal, hovered, pressed, disabled decides it; for example, with no normal image
		/// and a 100x30 hovered image the button becomes 100x30. With no image, the label autosizes
		/// horizontally with no size bounds, so it grows to fit the text.
		/// </summary>
		private void RefreshBackgroundImageButton()
		{
			// Resets all four inner index slots to -1 before AppearenceProcessing assigns indexes
			// for the current state.
			LabelControlSetImageIndex(-1);
		
			lc.ImageAlignToText = ImageAlignToText.None;
			lc.ImageOptions.Alignment = ContentAlignment.MiddleCenter;
			
			OwnLabelControl.ForeColor = TextColor == Color.Empty ? Helpers.StyleInfo.Instance.TextColor ?? _defaultTextColor : TextColor;

			if(ActAsCheckButton
			&& Checked)
			{
				// All fallback colors are Transparent here, so a state shows a back color only if
				// its appearance sets one explicitly. In the checked state the pressed appearance
				// also serves as the resting one.
				AppearenceProcessing( AppearancePressed,
				                      AppearanceHovered,
				                      AppearancePressed,
				                      AppearanceDisabled,
				                      Color.Transparent,
				                      Color.Transparent,
				                      Color.Transparent,
				                      Color.Transparent );
			}
			else
			{
				AppearenceProcessing( AppearanceNormal,
				                      AppearanceHovered,
				                      AppearancePressed,
				                      AppearanceDisabled,
				                      Color.Transparent,
				                      Color.Transparent,
				                      Color.Transparent,
				                      Color.Transparent);
			}
			
			OwnLabelControl.Text = _text;
			OwnLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			OwnLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

			var imgSize = AppearanceNormal.Image?.Size ?? AppearanceHovered.Image?.Size ?? AppearancePressed.Image?.Size ?? AppearanceDisabled.Image?.Size;
			
			// The padding is cleared so that a padding left by an earlier Simple-style pass does
			// not offset the text.
			OwnLabelControl.Padding = Padding.Empty;

			if(imgSize != null)
			{
				lc.AutoSizeMode = LabelAutoSizeMode.Vertical;
				SizeMain = imgSize.Value;
				OwnLabelControl.MaximumSize = imgSize.Value;
				OwnLabelControl.MinimumSize = imgSize.Value;
			}
			else
			{
				lc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
				OwnLabelControl.MaximumSize = Size.Empty;
				OwnLabelControl.MinimumSize = Size.Empty;
			}
		}

		/// <summary>
		/// Works in four steps: image alignment by SizeMode, back colors and images, which text to
		/// show, then sizing (content-driven or fixed by SizeMode).
		/// </summary>
		private void RefreshSimpleButton()
		{
			LabelControlSetImageIndex(-1);

			lc.AutoSizeMode = LabelAutoSizeMode.Vertical;

			switch(SizeMode)
			{
				case LabelButtonSizeMode.Small:
					// In Small mode the image sits left of the text only when text is enabled and
					// non-empty; otherwise the image is centered alone.
					if(_labelLayout.SettingsSmall.ShowText
					   && !string.IsNullOrEmpty(_text))
					{
						lc.ImageAlignToText = ImageAlignToText.LeftCenter;
						lc.ImageOptions.Alignment = ContentAlignment.MiddleLeft;
					}
					else
					{
						lc.ImageAlignToText = ImageAlignToText.None;
						lc.ImageOptions.Alignment = ContentAlignment.MiddleCenter;
					}

					break;

				case LabelButtonSizeMode.Medium:
					lc.ImageAlignToText = ImageAlignToText.None;
					lc.ImageOptions.Alignment = ContentAlignment.MiddleCenter;
					break;

				case LabelButtonSizeMode.Large:
					lc.ImageAlignToText = ImageAlignToText.TopCenter;
					lc.ImageOptions.Alignment = ContentAlignment.TopCenter;
					break;
			}

			OwnLabelControl.ForeColor = TextColor == Color.Empty ? Helpers.StyleInfo.Instance.TextColor ?? _defaultTextColor : TextColor;

			// When checked, the resting color falls back to ButtonPressColor and the hovered one
			// to ButtonHoverColor. When not checked, the resting color has no fallback, and hover
			// and press fall back to the style colors. Any back color set on an appearance wins
			// over these fallbacks.
			if(ActAsCheckButton
			&& Checked)
			{
				AppearenceProcessing( AppearancePressed,
				                      AppearanceHovered,
				                      AppearancePressed,
				                      AppearanceDisabled,
				                      Helpers.StyleInfo.Instance.ButtonPressColor,
				                      Helpers.StyleInfo.Instance.ButtonHoverColor,
				                      null,
				                      null);
			}
			else
			{
				AppearenceProcessing( AppearanceNormal,
				                      AppearanceHovered,
				                      AppearancePressed,
				                      AppearanceDisabled,
				                      null,
				                      Helpers.StyleInfo.Instance.ButtonHoverColor,
				                      Helpers.StyleInfo.Instance.ButtonPressColor,
				                      null);
			}

			// Without an image for the current mode, the button is text-only and uses
			// TextAlignment.
			if(!HasImageInThisMode())
			{
				OwnLabelControl.Text = _text;
				SetTextAlignment();
			}
			else
			{
				switch(SizeMode)
				{
					case LabelButtonSizeMode.Small:
						if(_labelLayout.SettingsSmall.ShowText
						   && !string.IsNullOrEmpty(_text))
						{
							OwnLabelControl.Text               = _text;
							OwnLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Default;
						}
						else
						{
							OwnLabelControl.Text               = null;
							OwnLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
						}

						break;
					case LabelButtonSizeMode.Medium:
						OwnLabelControl.Text               = null;
						OwnLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
						break;

					case LabelButtonSizeMode.Large:
						OwnLabelControl.Text               = _text;
						OwnLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
						break;
				}
			}

			lc.IndentBetweenImageAndText = _indentBetweenImageAndText;

			// Decided on the label text produced above. For example, Medium mode with an image
			// sets the text to null, so AutoSizeByContent has no effect there.
			if(!string.IsNullOrEmpty(OwnLabelControl.Text)
			   && AutoSizeByContent)
			{
				OwnLabelControl.MaximumSize  = Size.Empty;
				OwnLabelControl.MinimumSize  = Size.Empty;
				OwnLabelControl.Padding      = _labelLayout.AutoSizeSettings.Padding;

				lc.AutoSizeMode              = _labelAutoSizeMode;
				lc.ImageOptions.SvgImageSize = _labelLayout.AutoSizeSettings.SvgImageSize;

				if(_labelAutoSizeMode == LabelAutoSizeMode.Vertical)
				{
					// The width is fixed and the height is given as 0; vertical autosize then
					// computes the height from the text.
					OwnLabelControl.Size = new Size(_labelLayout.AutoSizeSettings.WidthForVerticalMode, 0);
				}
			}
			else
			{
				// Fixed size from the layout settings. SizeMain pins the inner label's minimum and
				// maximum to that size.
				switch(SizeMode)
				{
					case LabelButtonSizeMode.Small:
						OwnLabelControl.Padding      = _labelLayout.SettingsSmall.Padding;
						SizeMain                     = _labelLayout.SettingsSmall.Size;
						lc.ImageOptions.SvgImageSize = _labelLayout.SettingsSmall.SvgImageSize;
						break;
					case LabelButtonSizeMode.Medium:
						OwnLabelControl.Padding      = _labelLayout.SettingsMedium.Padding;
						SizeMain                     = _labelLayout.SettingsMedium.Size;
						lc.ImageOptions.SvgImageSize = _labelLayout.SettingsMedium.SvgImageSize;
						break;

					case LabelButtonSizeMode.Large:
						OwnLabelControl.Padding      = _labelLayout.SettingsLarge.Padding;
						SizeMain                     = _labelLayout.SettingsLarge.Size;
						lc.ImageOptions.SvgImageSize = _labelLayout.SettingsLarge.SvgImageSize;
						break;
				}
			}

			base.Refresh();
		}

		/// <summary>
		/// Maps the nine ContentAlignment values onto DevExpress alignments: Near is left, Far is
		/// right, and Center/Top/Bottom keep their meaning.
		/// </summary>
		private void SetTextAlignment()
		{
			switch(TextAlignment)
			{
				case ContentAlignment.TopLeft:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
					break;
				case ContentAlignment.TopCenter:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
					break;
				case ContentAlignment.TopRight:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
					break;
				case ContentAlignment.BottomLeft:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
					break;
				case ContentAlignment.BottomCenter:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
					break;
				case ContentAlignment.BottomRight:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
					break;
				case ContentAlignment.MiddleLeft:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
					break;
				case ContentAlignment.MiddleCenter:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
					break;
				case ContentAlignment.MiddleRight:
					lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
					lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
					break;
			}
		}
		
		/// <summary>
		/// Whole images count in every mode, but an index counts only for the collection used by
		/// the current mode. For example, with only CommonImageIndex32 = 2 set, Small mode returns
		/// false and the button is laid out as text-only.
		/// </summary>
		private bool HasImageInThisMode()
		{
			if(CommonLargeSvgImage != null)
			{
				return true;
			}

			if(CommonImage != null)
			{
				return true;
			}

			if(_appearanceNormal.Image != null
			   || _appearanceHovered.Image != null
			   || _appearancePressed.Image != null
			   || _appearanceDisabled.Image != null)
			{
				return true;
			}

			switch(SizeMode)
			{
				case LabelButtonSizeMode.Small:
					if(CommonImageIndex16 == -1
					   && AppearanceNormal.ImageIndex16 == -1
					   && AppearanceHovered.ImageIndex16 == -1
					   && AppearancePressed.ImageIndex16 == -1
					   && AppearanceDisabled.ImageIndex16 == -1)
					{
						return false;
					}
					else
					{
						return true;
					}

				case LabelButtonSizeMode.Medium:
				case LabelButtonSizeMode.Large:
					if(CommonImageIndex32 == -1
					   && AppearanceNormal.ImageIndex32 == -1
					   && AppearanceHovered.ImageIndex32 == -1
					   && AppearancePressed.ImageIndex32 == -1
					   && AppearanceDisabled.ImageIndex32 == -1)
					{
						return false;
					}
					else
					{
						return true;
					}
			}

			// Reached only for SizeMode values other than the three listed above.
			return false;
		}

		/// <summary>
		/// Each state's back color is the appearance's own color when it is not Empty, else the
		/// given fallback, else Empty. For example, an Empty hovered color with a fallback of
		/// ButtonHoverColor yields ButtonHoverColor. Images are then chosen: the SVG by mode, a
		/// whole image per state or else CommonImage, and the collection and indexes by mode.
		/// </summary>
		protected void AppearenceProcessing(LabelButtonAppearance normalAppearance, LabelButtonAppearance hoveredAppearance, LabelButtonAppearance pressedAppearance, LabelButtonAppearance disabledAppearance, Color? normalColorMayNull, Color? hoverColorMayNull, Color? pressColorMayNull, Color? disabledColorMayNull)
		{
			var normalBackColor = normalAppearance.BackColor == Color.Empty
			                      && normalColorMayNull != null
				                      ? (Color)normalColorMayNull
				                      : normalAppearance.BackColor;

			var hoverBackColor = hoveredAppearance.BackColor == Color.Empty
			                     && hoverColorMayNull != null
				                     ? (Color)hoverColorMayNull
				                     : hoveredAppearance.BackColor;

			var pressBackColor = pressedAppearance.BackColor == Color.Empty
			                     && pressColorMayNull != null
				                     ? (Color)pressColorMayNull
				                     : pressedAppearance.BackColor;

			var disabledBackColor = disabledAppearance.BackColor == Color.Empty
			                        && disabledColorMayNull != null
				                        ? (Color)disabledColorMayNull
				                        : disabledAppearance.BackColor;

			// The resting back color becomes the hover color when Hovered is forced on.
			lc.Appearance.BackColor        = _hovered ? hoverBackColor : normalBackColor;
			lc.AppearanceHovered.BackColor = hoverBackColor;
			lc.AppearancePressed.BackColor = pressBackColor; 
			lc.AppearanceDisabled.BackColor = disabledBackColor; 

			// The small SVG is used only in Small mode and only if it is set; otherwise the large
			// SVG is used, which may also be null.
			if(SizeMode == LabelButtonSizeMode.Small
			   && CommonSmallSvgImage != null)
			{
				lc.ImageOptions.SvgImage = CommonSmallSvgImage;
			}
			else
			{
				lc.ImageOptions.SvgImage = CommonLargeSvgImage;
			}

			//svg image set on the large image if a small one is not set
			lc.ImageOptions.Image         = normalAppearance.Image ?? CommonImage;
			lc.ImageOptions.DisabledImage = disabledAppearance.Image ?? CommonImage;
			lc.ImageOptions.HoveredImage  = hoveredAppearance.Image ?? CommonImage;
			lc.ImageOptions.PressedImage  = pressedAppearance.Image ?? CommonImage;
			if(SizeMode == LabelButtonSizeMode.Small)
			{
				lc.ImageOptions.Images = Images16;
				// A common index, when set, overrides the per-state indexes for all four states.
				if(CommonImageIndex16 != -1)
				{
					lc.ImageOptions.ImageIndex         = CommonImageIndex16;
					lc.ImageOptions.HoveredImageIndex  = CommonImageIndex16;
					lc.ImageOptions.PressedImageIndex  = CommonImageIndex16;
					lc.ImageOptions.DisabledImageIndex = CommonImageIndex16;
				}
				else
				{
					lc.ImageOptions.ImageIndex         = normalAppearance.ImageIndex16;
					lc.ImageOptions.HoveredImageIndex  = hoveredAppearance.ImageIndex16;
					lc.ImageOptions.PressedImageIndex  = pressedAppearance.ImageIndex16;
					lc.ImageOptions.DisabledImageIndex = disabledAppearance.ImageIndex16;
				}
			}
			else
			{
				lc.ImageOptions.Images = Images32;
				if(CommonImageIndex32 != -1)
				{
					lc.ImageOptions.ImageIndex         = CommonImageIndex32;
					lc.ImageOptions.HoveredImageIndex  = CommonImageIndex32;
					lc.ImageOptions.PressedImageIndex  = CommonImageIndex32;
					lc.ImageOptions.DisabledImageIndex = CommonImageIndex32;
				}
				else
				{
					lc.ImageOptions.ImageIndex         = normalAppearance.ImageIndex32;
					lc.ImageOptions.HoveredImageIndex  = hoveredAppearance.ImageIndex32;
					lc.ImageOptions.PressedImageIndex  = pressedAppearance.ImageIndex32;
					lc.ImageOptions.DisabledImageIndex = disabledAppearance.ImageIndex32;
				}
			}
		}

		/// <summary>
		/// Clamps the index to -1 when it is negative, past the end of the collection, or the
		/// label's collection is not an ImageCollection. For example, index 5 with three images
		/// gives -1. The result is written to all four state slots.
		/// </summary>
		private void LabelControlSetImageIndex(int index)
		{
			var imageCollection = lc.ImageOptions.Images as ImageCollection;
			if(index < 0
			   || imageCollection == null
			   || index >= imageCollection.Images.Count)
			{
				index = -1;
			}

			lc.ImageOptions.ImageIndex         = index;
			lc.ImageOptions.DisabledImageIndex = index;
			lc.ImageOptions.HoveredImageIndex  = index;
			lc.ImageOptions.PressedImageIndex  = index;
		}

		private void LcOnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			  // Passes this button, not the inner label, as the sender; the other forwarding
			  // handlers below do the same.
			  OnCustomMouseDoubleClick(this,e);   
		}

		private void LcOnMouseEnter(object sender, EventArgs e)
		{
	         OnCustomMouseEnter(this,e);
		}

		private void LcOnMouseLeave(object sender, EventArgs e)
		{
	         OnCustomMouseLeave(this,e);
		}
		
		private void LcOnMouseDown(object sender, MouseEventArgs e)
		{
			_mouseClickUnderControl = true;
		}
		
		/// <summary>
		/// The flag is cleared even when disabled, so a later mouse-up cannot reuse this press.
		/// </summary>
		private void LcOnMouseUp(object sender, MouseEventArgs e)
		{
			if(_mouseClickUnderControl)
			{
				_mouseClickUnderControl = false;
				if(!Enabled)
				{
					return;
				}

				if(_actAsCheckButton)
				{
					// The toggle happens on any release after a press, even outside the bounds.
					// Only CustomMouseClick depends on where the mouse was released.
					Checked = !Checked;
				}
				
				// The coordinates are relative to the inner label, which sits at 0,0, and are
				// compared inclusively with this control's size. For example, with a width of 48,
				// a release at X = 50 toggles Checked but raises no click.
				if( e.X >= 0 &&
				    e.X <= base.Width &&
				    e.Y >= 0 &&
				    e.Y <= base.Height)
				{
					OnCustomMouseClick(this, e);
				}
			}
		}
		#region AppearanceProperties
		/// <summary>
		/// When a state-specific image value arrives while a common value is set, the common value
		/// is copied onto the other three states and then cleared, so those states keep showing the
		/// same picture. The sender is skipped so its incoming value is not overwritten. For
		/// example, with CommonImageIndex16 = 4, setting the hovered index to 7 gives 4 to normal,
		/// pressed and disabled, and the common index becomes -1.
		/// </summary>
		private void AppearanceOnPropertyChanging(object sender, AppearancePropertyArgs e)
		{
			// Changes made by this control's own setters are ignored, which keeps the handler from
			// running on its own writes.
			if(_stopEventOnChange)
			{
				return;
			}
			
			_stopEventOnChange = true;
			switch(e.AppearancePropertyType)
			{
				case AppearancePropertyType.Image:
					if(CommonImage != null && e.NewValue != null)
					{
						if(_appearanceNormal != sender)
						{
							_appearanceNormal.Image = CommonImage;
						}

						if(_appearanceHovered != sender)
						{
							_appearanceHovered.Image = CommonImage;
						}

						if(_appearancePressed != sender)
						{
							_appearancePressed.Image = CommonImage;
						}

						if(_appearanceDisabled != sender)
						{
							_appearanceDisabled.Image = CommonImage;
						}
						CommonImage = null;
					}

					break;
				case AppearancePropertyType.ImageIndex16:
					// NewValue must be a boxed int for the index property types, or the cast
					// throws.
					int newValueIndex16=(int)e.NewValue;
					if(CommonImageIndex16 != -1 && newValueIndex16 != -1)
					{
						if(_appearanceNormal != sender)
						{
							_appearanceNormal.ImageIndex16 = CommonImageIndex16;
						}

						if(_appearanceHovered != sender)
						{
							_appearanceHovered.ImageIndex16 = CommonImageIndex16;
						}

						if(_appearancePressed != sender)
						{
							_appearancePressed.ImageIndex16 = CommonImageIndex16;
						}

						if(_appearanceDisabled != sender)
						{
							_appearanceDisabled.ImageIndex16 = CommonImageIndex16;
						}
						CommonImageIndex16 = -1;
					}

					break;
				case AppearancePropertyType.ImageIndex32:
					int newValueIndexSmall=(int)e.NewValue;
					if(CommonImageIndex32 != -1 && newValueIndexSmall != -1)
					{
						if(_appearanceNormal != sender)
						{
							_appearanceNormal.ImageIndex32 = CommonImageIndex32;
						}

						if(_appearanceHovered != sender)
						{
							_appearanceHovered.ImageIndex32 = CommonImageIndex32;
						}

						if(_appearancePressed != sender)
						{
							_appearancePressed.ImageIndex32 = CommonImageIndex32;
						}

						if(_appearanceDisabled != sender)
						{
							_appearanceDisabled.ImageIndex32 = CommonImageIndex32;
						}

						CommonImageIndex32 = -1;
					}

					break;
			}

			// Runs for every property type, including changes that touch no image, so any
			// appearance edit is reflected immediately.
			Refresh();
			_stopEventOnChange = false;
		}
		#endregion
		
		/// <summary>
		/// Rebuilds the tooltip from the three strings. With title "Save" and shortcut "Ctrl+S",
		/// the title becomes "Save (Ctrl+S)". With no title but a description, the shortcut is
		/// appended to the description. With neither, the contents become just the shortcut.
		/// </summary>
		protected virtual void RefreshToolTip()
		{
			bool shortcutInTitle = false;
			lc.ToolTipAnchor = _toolTipAnchor;
			_supertipArgs.Title.Text = _toolTipTitle;

			if(!string.IsNullOrEmpty(_supertipArgs.Title.Text)
				&& !string.IsNullOrEmpty(_toolTipShortcut))
			{
				_supertipArgs.Title.Text += " (" + _toolTipShortcut + ")";
				shortcutInTitle = true;
			}

			_supertipArgs.Contents.Text = _toolTipDescription;
			if(!shortcutInTitle
				&& !string.IsNullOrEmpty(_supertipArgs.Contents.Text)
				&& !string.IsNullOrEmpty(_toolTipShortcut))
			{
				_supertipArgs.Contents.Text += " (" + _toolTipShortcut + ")";
				shortcutInTitle = true;
			}
			
			if(!shortcutInTitle 
			   && !string.IsNullOrEmpty(_toolTipShortcut))
			{
				_supertipArgs.Contents.Text = _toolTipShortcut;
			}
			
			lc.SuperTip.Setup(_supertipArgs);
		}
		
		/// <summary>
		/// Creates the inner label at 0,0 with no margin, pinned to 48x48 to match the Medium
		/// defaults. Its text does not wrap and is trimmed with an ellipsis. The outer control
		/// autosizes to the label.
		/// </summary>
		private void InitializeComponent()
		{
			lc = new LabelControl();
			SuspendLayout();

			// lc
			lc.Appearance.Options.UseTextOptions = true;
			lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			lc.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			lc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			lc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			lc.AutoEllipsis = true;
			lc.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lc.Cursor = Cursors.Arrow;
			lc.Location = new Point(0, 0);
			lc.Margin = new Padding(0);
			lc.MaximumSize = new Size(48, 48);
			lc.MinimumSize = new Size(48, 48);
			lc.Name = "lc";
			lc.Size = new Size(48, 48);
			lc.TabIndex = 0;
			// 
			// LabelButton
			// 
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add(lc);
			Name = "LabelButton";
			Size = new Size(48, 48);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
