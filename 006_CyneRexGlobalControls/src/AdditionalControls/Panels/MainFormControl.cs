/*
 * Draws a custom title bar (icon, caption, help, minimize, maximize and close buttons) above a
 * content panel, and drives the window state of the form that hosts it. The constructor builds the
 * child controls, colors the header from StyleInfo and wires the button handlers. On Load the
 * control checks whether it sits inside a Form; if it does, it subscribes to that form's Load and
 * SizeChanged so SetWindowState keeps the header padding and the maximize icon in step with the
 * window. The WndProc overrides here and in the nested classes answer WM_NCHITTEST with
 * HTTRANSPARENT, so Windows passes hit testing on those areas to the window underneath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Global.EnumTypes;
using Global.Interfaces;
using Newtonsoft.Json.Linq;
using CyneRex.GlobalControls.Helpers;
using CyneRex.GlobalControls.Properties;

namespace CyneRex.GlobalControls.AdditionalControls.Panels
{
    /// <summary>
    /// Базовый контрол для основного вида приложения. Содержит: область для заголовка, к которой крепятся основные кнопки управления 
    /// (кнопка свернуть, развернуть, закрыть, отображение пользовательского изображения приложения, значка и развместить любой контрол)
    /// и область с заголовком, являющаися основной.
    /// </summary>
    [System.ComponentModel.DesignerAttribute(typeof(UserControlDesigner))]
    public class MainFormControl : DevExpress.XtraEditors.XtraUserControl, IHelpableElement
    {
        # region private var

        /// <summary>
        /// Win32 message that asks which part of a window lies under the cursor; returning
        /// HTTRANSPARENT makes Windows pass the test to the window beneath it in the same thread.
        /// </summary>
        private const int WM_NCHITTEST = 0x84;
        private const int HTTRANSPARENT = -1;

        /// <summary>
        /// Set in Load when there is no parent form; every window-state handler returns early while
        /// it is true, so none of them touches a null ParentForm.
        /// </summary>
        private bool _disabled;
        /// <summary>
        /// An 8 px top padding applied to the header while the form is maximized, which makes the
        /// header 30 + 8 = 38 px tall.
        /// </summary>
        private Padding _maximizedPadding = new Padding(0, 8, 0, 0);
        /// <summary>
        /// Zero padding used for the normal state, which gives the designed 30 px header.
        /// </summary>
        private Padding _designPadding = new Padding(0, 0, 0, 0);

        private IContainer components;
        private HitTestTransparentTableLayoutPanel tlpMain;
        private HitTestTransparentTableLayoutPanel MainHeader;
        private DevExpress.XtraEditors.PanelControl MainContainer;
        private DevExpress.XtraEditors.PictureEdit peIcon;
        private HitTestTransparentLabelControl lcCaption;
        private LabelButton lbClose;
        private LabelButton lbMaximize;
        private LabelButton lbMinimize;
        private LabelButton lbHelp;

        # endregion

        public MainFormControl()
        {
            InitializeComponent();

            // The header keeps the designer's White when StyleInfo supplies no KeyPaint color.
            Header.BackColor = StyleInfo.Instance.KeyPaint ?? Header.BackColor;

            // Subscribing to parent form events waits until Load, because ParentForm is not known
            // while the constructor runs.
            this.Load += MainFormControl_Load;
            lbHelp.CustomMouseClick += HelpLink_CustomMouseClick;
            lbMinimize.CustomMouseClick += OnMinimizeFormClick;
            lbMaximize.CustomMouseClick += OnMaximizeFormClick;
            lbClose.CustomMouseClick += OnCloseFormClick;
        }

        private void MainFormControl_Load(object sender, EventArgs e)
        {
            // ParentForm is null when the control is not placed on a Form, and in that case every
            // window button does nothing.
            _disabled = this.ParentForm == null;
            if (_disabled)
            {
                return;
            }

            // Both events go through SetWindowState, so the header layout follows any window state
            // the form reaches, including changes made outside these buttons.
            ParentForm.SizeChanged += ParentForm_SizeChanged;
            ParentForm.Load += ParentForm_Load;
        }

        # region Buttons Events

        /// <summary>
        /// The help source depends on HelpLinkButtonType: the parent form's own Link, this
        /// control's Link, or the HelpLinkClicked event. A link of None opens nothing.
        /// </summary>
        private void HelpLink_CustomMouseClick(object sender, MouseEventArgs e)
        {
            switch (HelpLinkButtonType)
            {
                case HelpLinkButtonType.ByForm:
                    if (ParentForm is IHelpableElement form && form.Link != HelpLinks.None)
                    {
                        Global.LinkGenerator.GoToBrowser(form.Link);
                    }
                    break;
                case HelpLinkButtonType.ByConstant:
                    if (Link != HelpLinks.None)
                    {
                        Global.LinkGenerator.GoToBrowser(Link);
                    }
                    break;
                case HelpLinkButtonType.ByEvent:
                    HelpLinkClicked?.Invoke(this, EventArgs.Empty);
                    break;
                default:
                    break;
            }
        }

        private void OnMinimizeFormClick(object sender, MouseEventArgs e)
        {
            if (_disabled)
            {
                return;
            }

            // Only a left click acts; any other mouse button is ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            this.ParentForm.WindowState = FormWindowState.Minimized;
        }

        private void OnMaximizeFormClick(object sender, MouseEventArgs e)
        {
            if (_disabled)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Normal switches to Maximized; any other state, including Minimized, switches back to
            // Normal.
            if (ParentForm.WindowState == FormWindowState.Normal)
            {
                SetWindowState(FormWindowState.Maximized);
            }
            else
            {
                SetWindowState(FormWindowState.Normal);
            }
        }

        private void OnCloseFormClick(object sender, MouseEventArgs e)
        {
            if (_disabled)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            this.ParentForm.Close();
        }

        # endregion

        private void ParentForm_Load(object sender, EventArgs e)
        {
            if (_disabled)
            {
                return;
            }

            // Applies the form's starting state once, so a form that opens maximized gets the 38
            // px header right away.
            SetWindowState(ParentForm.WindowState);
        }

        private void ParentForm_SizeChanged(object sender, EventArgs e)
        {
            if (_disabled)
            {
                return;
            }

            SetWindowState(ParentForm.WindowState);
        }

        /// <summary>
        /// Sets the header padding and height, changes the form's WindowState only when it differs
        /// from the requested state, and swaps the maximize button's image. For Maximized the
        /// padding is set before the window changes; for Normal the window changes first.
        /// </summary>
        private void SetWindowState(FormWindowState state)
        {
            //Принудительно меняем состояние, т.к. длю корректной, быстрой отрисовки контрола
            if (state == FormWindowState.Maximized)
            {
                if (state != FormWindowState.Minimized)
                {
                    if (MainHeader.Padding != _maximizedPadding)
                    {
                        MainHeader.Padding = _maximizedPadding;
                        // 30 is the header's designed height, and Vertical adds top plus bottom
                        // padding: 30 + 8 + 0 = 38.
                        MainHeader.Height = 30 + _maximizedPadding.Vertical;
                    }
                }

                // When SizeChanged calls this after a maximize, the form is already Maximized, so
                // this block is skipped and no second round of size changes starts.
                if (ParentForm.WindowState != state)
                {
                    ParentForm.WindowState = FormWindowState.Minimized;
                    ParentForm.WindowState = state;
                }

                // While the window is maximized the button shows the restore image.
                lbMaximize.CommonImage = Resources.form_normal;
            }
            else
            {
                if (ParentForm.WindowState != state)
                {
                    ParentForm.WindowState = state;
                }

                // A minimized form keeps its previous header padding, so restoring it shows the
                // layout it had before.
                if (state != FormWindowState.Minimized)
                {
                    if (MainHeader.Padding != _designPadding)
                    {
                        MainHeader.Padding = _designPadding;
                        MainHeader.Height = 30 + _designPadding.Vertical;
                    }
                }

                // The maximize image is used for both the Normal and Minimized states.
                lbMaximize.CommonImage = Resources.form_maximize;
            }
        }

        /// <summary>
        /// The base handler runs first, and only its answer to WM_NCHITTEST is replaced; all other
        /// messages keep their normal results.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            base.WndProc(ref message);
            if (message.Msg == WM_NCHITTEST)
            {
                message.Result = (IntPtr)HTTRANSPARENT;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        # region Properties

        [DefaultValue(true)]
        [Category("1stAppearance.Icon")]
        public bool IconVisible
        {
            get { return peIcon.Visible; }
            set
            {
                peIcon.Visible = value;
                // With the icon hidden, the caption moves to the left edge, and a 7 px left margin
                // keeps it off that edge.
                lcCaption.Margin = peIcon.Visible ? new Padding(0) : new Padding(7, 0, 0, 0);
            }
        }

        [DefaultValue((string)null)]
        [Category("1stAppearance.Icon")]
        [EditorAttribute("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v18.2", typeof(System.Drawing.Design.UITypeEditor))]
        public Image Icon
        {
            get { return this.peIcon.Image; }
            set { this.peIcon.Image = value; }
        }

        [DefaultValue((string)null)]
        [Category("1stAppearance.Icon")]
        [EditorAttribute("DevExpress.Utils.Design.SvgImageEditor,DevExpress.Design.v18.2", typeof(System.Drawing.Design.UITypeEditor))]
        public DevExpress.Utils.Svg.SvgImage IconSvg
        {
            get { return this.peIcon.SvgImage; }
            set { this.peIcon.SvgImage = value; }
        }

        [Category("1stAppearance.Icon")]
        public Size IconSvgSize
        {
            get { return peIcon.SvgImageSize; }
            set { peIcon.SvgImageSize = value; }
        }

        [DefaultValue("Program")]
        [Category("1stAppearance.Caption")]
        public string Caption
        {
            get { return lcCaption.Text; }
            set { lcCaption.Text = value; }
        }

        [Category("1stAppearance.Caption")]
        public Font CaptionFont
        {
            get { return lcCaption.Font; }
            set { lcCaption.Font = value; }
        }

        /// <summary>
        /// Selects which branch of HelpLink_CustomMouseClick runs when the help button is clicked.
        /// </summary>
        [DefaultValue(HelpLinkButtonType.ByForm)]
        [Category("1stAppearance.HelpLink")]
        public HelpLinkButtonType HelpLinkButtonType { get; set; }

        [DefaultValue(HelpLinks.None)]
        [Category("1stAppearance.HelpLink")]
        public Global.EnumTypes.HelpLinks Link { get; set; }

        /// <summary>
        /// Raised only when HelpLinkButtonType is ByEvent.
        /// </summary>
        public event EventHandler HelpLinkClicked;

        [DefaultValue(true)]
        [Category("1stAppearance.Buttons")]
        public bool ButtonHelpVisible
        {
            get { return lbHelp.Visible; }
            set { lbHelp.Visible = value; }
        }

        [DefaultValue(true)]
        [Category("1stAppearance.Buttons")]
        public bool ButtonMinimizeVisible
        {
            get { return lbMinimize.Visible; }
            set { lbMinimize.Visible = value; }
        }

        [DefaultValue(true)]
        [Category("1stAppearance.Buttons")]
        public bool ButtonMaximizeVisible
        {
            get { return lbMaximize.Visible; }
            set { lbMaximize.Visible = value; }
        }

        [DefaultValue(true)]
        [Category("1stAppearance.Buttons")]
        public bool ButtonCloseVisible
        {
            get { return lbClose.Visible; }
            set { lbClose.Visible = value; }
        }

        [DefaultValue(false)]
        [Category("1stAppearance.MainLayout")]
        public bool ML_AutoSize
        {
            // The ML_ properties pass straight through to tlpMain, the outer table that stacks the
            // header above the container.
            get { return tlpMain.AutoSize; }
            set { tlpMain.AutoSize = value; }
        }

        [DefaultValue(AutoSizeMode.GrowOnly)]
        [Category("1stAppearance.MainLayout")]
        public AutoSizeMode ML_AutoSizeMode
        {
            get { return tlpMain.AutoSizeMode; }
            set { tlpMain.AutoSizeMode = value; }
        }

        [DefaultValue((int)(AnchorStyles.Top | AnchorStyles.Left))]
        [Category("1stAppearance.MainLayout")]
        public AnchorStyles ML_Anchor
        {
            get { return tlpMain.Anchor; }
            set { tlpMain.Anchor = value; }
        }

        [DefaultValue(DockStyle.Fill)]
        [Category("1stAppearance.MainLayout")]
        public DockStyle ML_Dock
        {
            get { return tlpMain.Dock; }
            set { tlpMain.Dock = value; }
        }

        [DefaultValue(false)]
        [Category("1stAppearance.MainLayout")]
        public Point ML_Location
        {
            get { return tlpMain.Location; }
            set { tlpMain.Location = value; }
        }

        [DefaultValue(false)]
        [Category("1stAppearance.MainLayout")]
        public Size ML_Size
        {
            get { return tlpMain.Size; }
            set { tlpMain.Size = value; }
        }

        /// <summary>
        /// Content serialization lets the designer save the controls placed inside the container
        /// together with the host form.
        /// </summary>
        [Category("1stAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DevExpress.XtraEditors.PanelControl ControlContainer
        {
            get { return MainContainer; }
        }

        /// <summary>
        /// Hidden from the designer and never serialized, but still reachable from code; the
        /// constructor uses it to set the header's background color.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Header
        {
            get { return MainHeader; }
        }

        # endregion

        # region Component Designer generated code

        /// <summary>
        /// Builds a two-row outer table with an auto-sized header row and a content row that fills
        /// the rest. The header is a seven-column table: icon, caption, an empty 100% column that
        /// pushes everything after it to the right, then help, minimize, maximize and close in
        /// columns 3 to 6.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainFormControl));
            this.tlpMain = new HitTestTransparentTableLayoutPanel();
            this.MainHeader = new HitTestTransparentTableLayoutPanel();
            this.peIcon = new DevExpress.XtraEditors.PictureEdit();
            this.lcCaption = new HitTestTransparentLabelControl();
            this.lbClose = new LabelButton();
            this.lbMaximize = new LabelButton();
            this.lbMinimize = new LabelButton();
            this.lbHelp = new LabelButton();
            this.MainContainer = new DevExpress.XtraEditors.PanelControl();
            this.tlpMain.SuspendLayout();
            this.MainHeader.SuspendLayout();
            ((ISupportInitialize)(this.peIcon.Properties)).BeginInit();
            ((ISupportInitialize)(this.lbClose)).BeginInit();
            ((ISupportInitialize)(this.lbMaximize)).BeginInit();
            ((ISupportInitialize)(this.lbMinimize)).BeginInit();
            ((ISupportInitialize)(this.lbHelp)).BeginInit();
            ((ISupportInitialize)(this.MainContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.MainHeader, 0, 0);
            this.tlpMain.Controls.Add(this.MainContainer, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.Size = new Size(679, 565);
            this.tlpMain.TabIndex = 0;
            // 
            // MainHeader
            // 
            this.MainHeader.BackColor = Color.White;
            this.MainHeader.ColumnCount = 7;
            this.MainHeader.ColumnStyles.Add(new ColumnStyle());
            this.MainHeader.ColumnStyles.Add(new ColumnStyle());
            this.MainHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.MainHeader.ColumnStyles.Add(new ColumnStyle());
            this.MainHeader.ColumnStyles.Add(new ColumnStyle());
            this.MainHeader.ColumnStyles.Add(new ColumnStyle());
            this.MainHeader.ColumnStyles.Add(new ColumnStyle());
            this.MainHeader.Controls.Add(this.peIcon, 0, 0);
            this.MainHeader.Controls.Add(this.lcCaption, 1, 0);
            this.MainHeader.Controls.Add(this.lbClose, 6, 0);
            this.MainHeader.Controls.Add(this.lbMaximize, 5, 0);
            this.MainHeader.Controls.Add(this.lbMinimize, 4, 0);
            this.MainHeader.Controls.Add(this.lbHelp, 3, 0);
            this.MainHeader.Dock = DockStyle.Top;
            this.MainHeader.Location = new Point(0, 0);
            this.MainHeader.Margin = new Padding(0);
            this.MainHeader.Name = "MainHeader";
            this.MainHeader.RowCount = 1;
            this.MainHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.MainHeader.Size = new Size(679, 30);
            this.MainHeader.TabIndex = 0;
            // 
            // peIcon
            // 
            this.peIcon.EditValue = resources.GetObject("peIcon.EditValue");
            this.peIcon.Location = new Point(0, 0);
            this.peIcon.Margin = new Padding(0);
            this.peIcon.Name = "peIcon";
            this.peIcon.Properties.AllowFocused = false;
            this.peIcon.Properties.Appearance.BackColor = Color.Transparent;
            this.peIcon.Properties.Appearance.Options.UseBackColor = true;
            this.peIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peIcon.Properties.ReadOnly = true;
            this.peIcon.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peIcon.Properties.ShowMenu = false;
            this.peIcon.Size = new Size(30, 30);
            this.peIcon.TabIndex = 29;
            // 
            // lcCaption
            // 
            this.lcCaption.Anchor = AnchorStyles.Left;
            this.lcCaption.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lcCaption.Appearance.Options.UseFont = true;
            this.lcCaption.Location = new Point(33, 8);
            this.lcCaption.Name = "lcCaption";
            this.lcCaption.Size = new Size(49, 13);
            this.lcCaption.Text = "Program";
            // 
            // lbClose
            // 
            this.lbClose.AppearanceDisabled.BackColor = Color.Empty;
            this.lbClose.AppearanceDisabled.Image = Resources.form_close_gray;
            this.lbClose.AppearanceHovered.BackColor = Color.FromArgb(230, 15, 35);
            this.lbClose.AppearanceHovered.Image = Resources.form_close_white;
            this.lbClose.AppearanceNormal.BackColor = Color.Transparent;
            this.lbClose.AppearanceNormal.Image = Resources.form_close_gray;
            this.lbClose.AppearancePressed.BackColor = Color.FromArgb(230, 15, 35);
            this.lbClose.AppearancePressed.Image = Resources.form_close_white;
            this.lbClose.CursorUnderControl = Cursors.Arrow;
            this.lbClose.LabelLayout.AutoSizeSettings.Padding = new Padding(0);
            this.lbClose.LabelLayout.AutoSizeSettings.SvgImageSize = new Size(0, 0);
            this.lbClose.LabelLayout.AutoSizeSettings.WidthForVerticalMode = 32;
            this.lbClose.LabelLayout.SettingsLarge.Padding = new Padding(0, 8, 0, 0);
            this.lbClose.LabelLayout.SettingsLarge.Size = new Size(64, 70);
            this.lbClose.LabelLayout.SettingsLarge.SvgImageSize = new Size(32, 32);
            this.lbClose.LabelLayout.SettingsMedium.Padding = new Padding(0);
            this.lbClose.LabelLayout.SettingsMedium.Size = new Size(48, 48);
            this.lbClose.LabelLayout.SettingsMedium.SvgImageSize = new Size(32, 32);
            this.lbClose.LabelLayout.SettingsSmall.Padding = new Padding(0);
            this.lbClose.LabelLayout.SettingsSmall.Size = new Size(30, 30);
            this.lbClose.LabelLayout.SettingsSmall.SvgImageSize = new Size(16, 16);
            this.lbClose.Location = new Point(649, 0);
            this.lbClose.Margin = new Padding(0);
            this.lbClose.Name = "lbClose";
            this.lbClose.SizeMode = LabelButtonSizeMode.Small;
            this.lbClose.TabStop = false;
            this.lbClose.TextColor = Color.Empty;
            this.lbClose.TextSize = new Font("Tahoma", 8.25F);
            // 
            // lbMaximize
            // 
            this.lbMaximize.AppearanceDisabled.BackColor = Color.Empty;
            this.lbMaximize.AppearanceHovered.BackColor = Color.Empty;
            this.lbMaximize.AppearanceNormal.BackColor = Color.Empty;
            this.lbMaximize.AppearancePressed.BackColor = Color.Empty;
            this.lbMaximize.CommonImage = Resources.form_maximize;
            this.lbMaximize.CursorUnderControl = Cursors.Arrow;
            this.lbMaximize.LabelLayout.AutoSizeSettings.Padding = new Padding(0);
            this.lbMaximize.LabelLayout.AutoSizeSettings.SvgImageSize = new Size(0, 0);
            this.lbMaximize.LabelLayout.AutoSizeSettings.WidthForVerticalMode = 32;
            this.lbMaximize.LabelLayout.SettingsLarge.Padding = new Padding(0, 8, 0, 0);
            this.lbMaximize.LabelLayout.SettingsLarge.Size = new Size(64, 70);
            this.lbMaximize.LabelLayout.SettingsLarge.SvgImageSize = new Size(32, 32);
            this.lbMaximize.LabelLayout.SettingsMedium.Padding = new Padding(0);
            this.lbMaximize.LabelLayout.SettingsMedium.Size = new Size(48, 48);
            this.lbMaximize.LabelLayout.SettingsMedium.SvgImageSize = new Size(32, 32);
            this.lbMaximize.LabelLayout.SettingsSmall.Padding = new Padding(0);
            this.lbMaximize.LabelLayout.SettingsSmall.Size = new Size(30, 30);
            this.lbMaximize.LabelLayout.SettingsSmall.SvgImageSize = new Size(16, 16);
            this.lbMaximize.Location = new Point(619, 0);
            this.lbMaximize.Margin = new Padding(0);
            this.lbMaximize.Name = "lbMaximize";
            this.lbMaximize.SizeMode = LabelButtonSizeMode.Small;
            this.lbMaximize.TabStop = false;
            this.lbMaximize.TextColor = Color.Empty;
            this.lbMaximize.TextSize = new Font("Tahoma", 8.25F);
            // 
            // lbMinimize
            // 
            this.lbMinimize.AppearanceDisabled.BackColor = Color.Empty;
            this.lbMinimize.AppearanceHovered.BackColor = Color.Empty;
            this.lbMinimize.AppearanceNormal.BackColor = Color.Empty;
            this.lbMinimize.AppearancePressed.BackColor = Color.Empty;
            this.lbMinimize.CommonImage = Resources.form_minimize;
            this.lbMinimize.CursorUnderControl = Cursors.Arrow;
            this.lbMinimize.LabelLayout.AutoSizeSettings.Padding = new Padding(0);
            this.lbMinimize.LabelLayout.AutoSizeSettings.SvgImageSize = new Size(0, 0);
            this.lbMinimize.LabelLayout.AutoSizeSettings.WidthForVerticalMode = 32;
            this.lbMinimize.LabelLayout.SettingsLarge.Padding = new Padding(0, 8, 0, 0);
            this.lbMinimize.LabelLayout.SettingsLarge.Size = new Size(64, 70);
            this.lbMinimize.LabelLayout.SettingsLarge.SvgImageSize = new Size(32, 32);
            this.lbMinimize.LabelLayout.SettingsMedium.Padding = new Padding(0);
            this.lbMinimize.LabelLayout.SettingsMedium.Size = new Size(48, 48);
            this.lbMinimize.LabelLayout.SettingsMedium.SvgImageSize = new Size(32, 32);
            this.lbMinimize.LabelLayout.SettingsSmall.Padding = new Padding(0);
            this.lbMinimize.LabelLayout.SettingsSmall.Size = new Size(30, 30);
            this.lbMinimize.LabelLayout.SettingsSmall.SvgImageSize = new Size(16, 16);
            this.lbMinimize.Location = new Point(589, 0);
            this.lbMinimize.Margin = new Padding(0);
            this.lbMinimize.Name = "lbMinimize";
            this.lbMinimize.SizeMode = LabelButtonSizeMode.Small;
            this.lbMinimize.TabStop = false;
            this.lbMinimize.TextColor = Color.Empty;
            this.lbMinimize.TextSize = new Font("Tahoma", 8.25F);
            // 
            // lbHelp
            // 
            this.lbHelp.AppearanceDisabled.BackColor = Color.Empty;
            this.lbHelp.AppearanceHovered.BackColor = Color.Empty;
            this.lbHelp.AppearanceNormal.BackColor = Color.Empty;
            this.lbHelp.AppearancePressed.BackColor = Color.Empty;
            this.lbHelp.CommonSmallSvgImage = Resources.helpIconSmall;
            this.lbHelp.CursorUnderControl = Cursors.Arrow;
            this.lbHelp.LabelLayout.AutoSizeSettings.Padding = new Padding(0);
            this.lbHelp.LabelLayout.AutoSizeSettings.SvgImageSize = new Size(0, 0);
            this.lbHelp.LabelLayout.AutoSizeSettings.WidthForVerticalMode = 32;
            this.lbHelp.LabelLayout.SettingsLarge.Padding = new Padding(0, 8, 0, 0);
            this.lbHelp.LabelLayout.SettingsLarge.Size = new Size(64, 70);
            this.lbHelp.LabelLayout.SettingsLarge.SvgImageSize = new Size(32, 32);
            this.lbHelp.LabelLayout.SettingsMedium.Padding = new Padding(0);
            this.lbHelp.LabelLayout.SettingsMedium.Size = new Size(48, 48);
            this.lbHelp.LabelLayout.SettingsMedium.SvgImageSize = new Size(32, 32);
            this.lbHelp.LabelLayout.SettingsSmall.Padding = new Padding(0);
            this.lbHelp.LabelLayout.SettingsSmall.Size = new Size(30, 30);
            this.lbHelp.LabelLayout.SettingsSmall.SvgImageSize = new Size(16, 16);
            this.lbHelp.Location = new Point(559, 0);
            this.lbHelp.Margin = new Padding(0);
            this.lbHelp.Name = "lbHelp";
            this.lbHelp.SizeMode = LabelButtonSizeMode.Small;
            this.lbHelp.TabStop = false;
            this.lbHelp.TextColor = Color.Empty;
            this.lbHelp.TextSize = new Font("Tahoma", 8.25F);
            // 
            // MainContainer
            // 
            this.MainContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainContainer.Dock = DockStyle.Fill;
            this.MainContainer.Location = new Point(0, 30);
            this.MainContainer.Margin = new Padding(0);
            this.MainContainer.Name = "MainContainer";
            this.MainContainer.Size = new Size(679, 535);
            this.MainContainer.TabStop = false;
            // 
            // MainFormControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "MainFormControl";
            this.Size = new Size(679, 565);
            this.tlpMain.ResumeLayout(false);
            this.MainHeader.ResumeLayout(false);
            this.MainHeader.PerformLayout();
            ((ISupportInitialize)(this.peIcon.Properties)).EndInit();
            ((ISupportInitialize)(this.lbClose)).EndInit();
            ((ISupportInitialize)(this.lbMaximize)).EndInit();
            ((ISupportInitialize)(this.lbMinimize)).EndInit();
            ((ISupportInitialize)(this.lbHelp)).EndInit();
            ((ISupportInitialize)(this.MainContainer)).EndInit();
            this.ResumeLayout(false);
        }

        # endregion

        # region Hit test transparent controls

        /// <summary>
        /// Used for the caption, so hit testing on the title text passes through to the window
        /// beneath, just as it does for the control itself.
        /// </summary>
        private class HitTestTransparentLabelControl : DevExpress.XtraEditors.LabelControl
        {
            protected override void WndProc(ref Message message)
            {
                base.WndProc(ref message);
                if (message.Msg == WM_NCHITTEST)
                {
                    message.Result = (IntPtr)HTTRANSPARENT;
                }
            }
        }

        /// <summary>
        /// Gives a DevExpress panel the same WM_NCHITTEST handling as the control.
        /// </summary>
        private class HitTestTransparentPanelControl : DevExpress.XtraEditors.PanelControl
        {
            protected override void WndProc(ref Message message)
            {
                base.WndProc(ref message);
                if (message.Msg == WM_NCHITTEST)
                {
                    message.Result = (IntPtr)HTTRANSPARENT;
                }
            }
        }

        /// <summary>
        /// Used for both the outer layout and the header, so their empty areas also pass hit
        /// testing through to the window beneath.
        /// </summary>
        private class HitTestTransparentTableLayoutPanel : TableLayoutPanel
        {
            protected override void WndProc(ref Message message)
            {
                base.WndProc(ref message);
                if (message.Msg == WM_NCHITTEST)
                {
                    message.Result = (IntPtr)HTTRANSPARENT;
                }
            }
        }

        # endregion
    }
}
