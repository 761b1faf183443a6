/*
 * Extends LabelButton so that, in Large size mode with non-empty AdditionalText, a second label is
 * shown to the right of the button image. A transparent panel covering the large layout area sits
 * on top of everything and receives the mouse input. Refresh works out the four state back colors
 * from the active appearances, falling back to StyleInfo colors, and copies them onto the extra
 * label. The panel's mouse handlers then switch both the extra label and the base button between
 * normal, hover and pressed, and forward clicks to the base custom mouse events. Subscribe is
 * called once from the constructor and Unsubscribe from Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using CyneRex.GlobalControls.Helpers;

namespace CyneRex.GlobalControls.AdditionalControls
{
    public class ProfileButton : LabelButton
    {
        /// <summary>
        /// A value of -1 means unset; GetBoundingAdditionalText then uses an indent of 0.
        /// </summary>
        private int _indentBetweenImageAndAdditionalText = -1;
        private string _additionalText;
        /// <summary>
        /// Color.Empty means no explicit color. Refresh then uses
        /// StyleInfo.Instance.AdditionalTextColor, or _defaultTextColor when that is null.
        /// </summary>
        private Color _textColor = Color.Empty;
        /// <summary>
        /// Stays false until the constructor has created the child controls and attached handlers.
        /// Until then Refresh stops right after base.Refresh.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Set on mouse down and cleared on mouse up, so mouse move repaints the pressed color only
        /// while the button is held.
        /// </summary>
        private bool _pressed;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill in InitializeComponent; Refresh resets its bounds to the large layout
        /// size at (0,0). It is visible only together with the additional text.
        /// </summary>
        private TransparentPanel transparentPanel;
        private LabelControl lcAdditionalText;

        [Category("1stProperties.ProfileButton")]
        [Description("Gets or sets indent Between Image And additional Text")]
        [DefaultValue(-1)]
        public int IndentBetweenImageAndAdditionalText
        {
            get => _indentBetweenImageAndAdditionalText;
            set
            {
                // Skipping equal values avoids a full re-layout through Refresh.
                if (_indentBetweenImageAndAdditionalText == value)
                    return;
                _indentBetweenImageAndAdditionalText = value;
                Refresh();
            }
        }

        [Category("1stProperties.ProfileButton")]
        [Description("Gets or sets indent Between Image And additional Text")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [DefaultValue(null)]
        public string AdditionalText
        {
            get => _additionalText;
            set
            {
                if (_additionalText == value)
                    return;
                _additionalText = value;
                Refresh();
            }
        }

        [Category("1stProperties.ProfileButton")]
        [Description("Gets or Set text size used to display the control's content")]
        public Font AdditionalTextFont
        {
            // Writes straight to the label without calling Refresh, so the label bounds are only
            // recomputed on the next Refresh.
            get => lcAdditionalText.Font;
            set => lcAdditionalText.Font = value;
        }

        [Category("1stProperties.Text")]
        [Description("Gets or Set the control's foreground color")]
        public Color AdditionalTextColor
        {
            get => _textColor;
            set
            {
                if (_textColor == value)
                    return;
                _textColor = value;
                Refresh();
            }
        }

        protected ControlCondition AdditionalControlCondition { get; set; }

        protected bool ToolTipShown { get; set; }

        public override Cursor CursorUnderControl
        {
            // The getter reads from the panel, while the setter sets both the panel and the base,
            // so the cursor matches whether or not the panel is showing.
            get => transparentPanel.Cursor;
            set
            {
                transparentPanel.Cursor = value;
                 base.CursorUnderControl = value;
            }
        }


        public ProfileButton()
        {
            // InitializeComponent must run first, because Subscribe attaches handlers to the panel
            // it creates.
            InitializeComponent();
            Subscribe();
            _initialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                Unsubscribe();
            }

            base.Dispose(disposing);
        }

        public void Subscribe()
        {
            // Refresh on Load lays out the extra label once the control is loaded and _initialized
            // is already true.
            Load += OnLoad;

            // MouseEnter and MouseLeave each get two handlers. One forwards to the custom events;
            // the other changes colors and the tooltip.
            transparentPanel.MouseEnter += LcOnMouseEnter;
            transparentPanel.MouseLeave += LcOnMouseLeave;
            transparentPanel.MouseClick += LcOnMouseClick;
            transparentPanel.MouseDoubleClick += LcOnMouseDoubleClick;
            transparentPanel.MouseMove += TransparentPanelOnMouseMove;
            transparentPanel.MouseUp += TransparentPanelOnMouseUp;
            transparentPanel.MouseDown += TransparentPanelOnMouseDown;
            transparentPanel.MouseLeave += TransparentPanelOnMouseLeave;
            transparentPanel.MouseEnter += TransparentPanelOnMouseEnter;

            // Registers the panel with the default tooltip controller, with OwnLabelControl as the
            // tooltip client, since the panel covers that label.
            ToolTipController.DefaultController.AddClientControl(transparentPanel, OwnLabelControl);
        }
        
        public void Unsubscribe()
        {
            Load -= OnLoad;

            transparentPanel.MouseEnter -= LcOnMouseEnter;
            transparentPanel.MouseLeave -= LcOnMouseLeave;
            transparentPanel.MouseClick -= LcOnMouseClick;
            transparentPanel.MouseDoubleClick -= LcOnMouseDoubleClick;
            transparentPanel.MouseMove -= TransparentPanelOnMouseMove;
            transparentPanel.MouseUp -= TransparentPanelOnMouseUp;
            transparentPanel.MouseDown -= TransparentPanelOnMouseDown;
            transparentPanel.MouseLeave -= TransparentPanelOnMouseLeave;
            transparentPanel.MouseEnter -= TransparentPanelOnMouseEnter;

            // Reverses the registration made in Subscribe.
            ToolTipController.DefaultController.RemoveClientControl(transparentPanel);
        }

        public override void Refresh()
        {
            // Does nothing while the base flags _processInitializeStart or _alreadyUpdate are set.
            if (_processInitializeStart)
                return;
            if (_alreadyUpdate)
                return;
            base.Refresh();
            // Before the constructor finishes, only the base refresh runs.
            if (!_initialized)
                return;
            // Paired with ResumeLayout(true) below, so the bounds changes are laid out in one
            // pass.
            SuspendLayout();

            // In any other size mode, or with null or empty text, both the label and the panel are
            // hidden. The panel then stops intercepting mouse input.
            if (SizeMode == LabelButtonSizeMode.Large && !string.IsNullOrEmpty(AdditionalText))
            {
                LabelButtonAppearance settingsNormalAppearance = ActiveNormalAppearence;
                LabelButtonAppearance settingsHoverAppearance = ActiveHoverAppearence;
                LabelButtonAppearance settingsPressAppearance = ActivePressAppearence;
                LabelButtonAppearance settingsDisableAppearance = ActiveDisableAppearence;

                // A checked check button shows its resting state with the press color. For
                // example, if the normal BackColor is Empty and StyleInfo has no press color, the
                // result is Color.Empty.
                if (ActAsCheckButton && Checked)
                    ActiveNormalColor = (settingsNormalAppearance.BackColor == Color.Empty
                        ? StyleInfo.Instance.ButtonPressColor ?? Color.Empty
                        : settingsNormalAppearance.BackColor);
                else
                    ActiveNormalColor = settingsNormalAppearance.BackColor;

                // An Empty hover back color falls back to the StyleInfo hover color, then to
                // Color.Empty if that is null. The press color on the next statement follows the
                // same rule.
                ActiveHoverColor = (settingsHoverAppearance.BackColor == Color.Empty
                    ? StyleInfo.Instance.ButtonHoverColor ?? Color.Empty
                    : settingsHoverAppearance.BackColor);

                ActivePressColor = (settingsPressAppearance.BackColor == Color.Empty
                    ? StyleInfo.Instance.ButtonPressColor ?? Color.Empty
                    : settingsPressAppearance.BackColor);

                // The disabled color has no StyleInfo fallback.
                ActiveDisableColor = settingsDisableAppearance.BackColor;

                lcAdditionalText.Appearance.BackColor = ActiveNormalColor;
                lcAdditionalText.AppearanceHovered.BackColor = ActiveHoverColor;
                lcAdditionalText.AppearancePressed.BackColor = ActivePressColor;
                lcAdditionalText.AppearanceDisabled.BackColor = ActiveDisableColor;

                // Centering the text at the bottom and pinning the image top-left, not aligned to
                // the text, leaves the area to the right of the image free for the extra label.
                OwnLabelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                OwnLabelControl.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
                OwnLabelControl.ImageOptions.Alignment = ContentAlignment.TopLeft;
                OwnLabelControl.ImageAlignToText = ImageAlignToText.None;

                lcAdditionalText.Text = AdditionalText;
                // Uses the image bounds from the label's view info when available, otherwise the
                // configured SVG size.
                lcAdditionalText.Bounds = GetBoundingAdditionalText();
                transparentPanel.Bounds = new Rectangle(Point.Empty, LabelLayout.SettingsLarge.Size);
                // The panel is brought to the front last, so it sits above the extra label and
                // receives the mouse events.
                lcAdditionalText.BringToFront();
                transparentPanel.BringToFront();
                lcAdditionalText.Visible = true;
                transparentPanel.Visible = true;

                lcAdditionalText.ForeColor = AdditionalTextColor == Color.Empty ? StyleInfo.Instance.AdditionalTextColor ?? _defaultTextColor : AdditionalTextColor;
            }
            else
            {
                lcAdditionalText.Visible = false;
                transparentPanel.Visible = false;
            }
            // ResumeLayout applies the pending layout, Invalidate(true) marks the child controls
            // for repaint, and Update paints them immediately.
            ResumeLayout(true);
            Invalidate(true);
            Update();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            Refresh();
        }
        
        private void LcOnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnCustomMouseDoubleClick(this, e);
        }

        private void LcOnMouseClick(object sender, MouseEventArgs e)
        {
            // Checked is toggled before the click is raised, so click handlers see the new state.
            if (ActAsCheckButton)
                Checked = !Checked;
            OnCustomMouseClick(this, e);
        }

        private void LcOnMouseEnter(object sender, EventArgs e)
        {
            OnCustomMouseEnter(this, e);
        }

        private void LcOnMouseLeave(object sender, EventArgs e)
        {
            OnCustomMouseLeave(this, e);
        }

        /// <summary>
        /// With the defaults (padding top 8, size 64x70, SVG 32x32, indent -1 read as 0) and no
        /// view-info image, x = 0 + 32 + 0 = 32, giving the rectangle (32, 8, 32, 32). With an
        /// image ending at Right 40 and indent 4, x = 44 and the width is 64 - 44 - 0 = 20.
        /// </summary>
        private Rectangle GetBoundingAdditionalText()
        {
            if (SizeMode != LabelButtonSizeMode.Large)
                return Rectangle.Empty;

            int x;
            int indent = IndentBetweenImageAndAdditionalText != -1
                ? IndentBetweenImageAndAdditionalText
                : 0;
            Padding padding = LabelLayout.SettingsLarge.Padding;
            Size size;
            if(OwnLabelControl.GetViewInfo() is DevExpress.XtraEditors.ViewInfo.LabelControlViewInfo viewInfo &&
               viewInfo.ImageBounds != Rectangle.Empty)
            {
                size = viewInfo.ImageBounds.Size;
                x = viewInfo.ImageBounds.Right + indent;
            }
            else
            {
                if (LabelLayout.SettingsLarge.SvgImageSize != Size.Empty)
                    size = LabelLayout.SettingsLarge.SvgImageSize;
                else
                    size = new Size((int) CommonLargeSvgImage.Width, (int) CommonLargeSvgImage.Height);

                x = padding.Left + size.Width + indent;
            }

            if (x == -1)
                x = padding.Left + size.Width + indent;
            return new Rectangle(x, padding.Top, LabelLayout.SettingsLarge.Size.Width - x - padding.Right, size.Height);
        }

        /// <summary>
        /// Returns the size of the first image found in the order normal, hovered, pressed,
        /// disabled. Failing that, it returns Images32.ImageSize if any 32-pixel index is set,
        /// otherwise Size.Empty.
        /// </summary>
        private Size GetImageSizeFromAppearence()
        {
            if (AppearanceNormal.Image != null)
                return AppearanceNormal.Image.Size;
            if (AppearanceHovered.Image != null)
                return AppearanceHovered.Image.Size;
            if (AppearancePressed.Image != null)
                return AppearancePressed.Image.Size;
            if (AppearanceDisabled.Image != null)
                return AppearanceDisabled.Image.Size;
            if (CommonImageIndex32 != -1 || AppearanceNormal.ImageIndex32 != -1 || AppearanceHovered.ImageIndex32 != -1 ||
                AppearancePressed.ImageIndex32 != -1 || AppearanceDisabled.ImageIndex32 != -1)
                return Images32.ImageSize;
            return Size.Empty;
        }

        private void TransparentPanelOnMouseMove(object sender, MouseEventArgs e)
        {
            // The panel's bounds start at (0,0), so comparing them with the panel-relative
            // e.Location works as a hit test. Moving out while held drops to Normal.
            if (transparentPanel.Bounds.Contains(e.Location))
            {
                if (_pressed)
                    SetAllBackColor(ControlCondition.Pressed);
            }
            else
            {
                SetAllBackColor(ControlCondition.Normal);
            }
        }

        private void TransparentPanelOnMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing inside shows hover; releasing outside shows normal.
            _pressed = false;
            if (transparentPanel.Bounds.Contains(e.Location))
            {
                SetAllBackColor(ControlCondition.Hover);
            }
            else
            {
                SetAllBackColor(ControlCondition.Normal);
            }
        }

        private void TransparentPanelOnMouseDown(object sender, MouseEventArgs e)
        {
            _pressed = true;
            SetAllBackColor(ControlCondition.Pressed);
            // The tooltip is hidden as soon as the button is pressed.
            HideToolTip();
        }

        private void TransparentPanelOnMouseLeave(object sender, EventArgs e)
        {
            SetAllBackColor(ControlCondition.Normal);
            HideToolTip();
        }

        private void TransparentPanelOnMouseEnter(object sender, EventArgs e)
        {
            SetAllBackColor(ControlCondition.Hover);
            ShowToolTip();
        }

        /// <summary>
        /// Keeps the extra label and the base button in the same visual state.
        /// </summary>
        private void SetAllBackColor(ControlCondition condition)
        {
            SetAdditionalControlBackColor(condition);
            SetLabelButtonBackColor(condition);
        }

        /// <summary>
        /// Only Normal, Hover and Pressed are handled; any other condition leaves the color
        /// unchanged.
        /// </summary>
        private void SetAdditionalControlBackColor(ControlCondition e)
        {
            switch (e)
            {
                case ControlCondition.Normal:
                    lcAdditionalText.BackColor = ActiveNormalColor;
                    break;
                case ControlCondition.Hover:
                    lcAdditionalText.BackColor = ActiveHoverColor;
                    break;
                case ControlCondition.Pressed:
                    lcAdditionalText.BackColor = ActivePressColor;
                    break;
            }
        }

        private void SetLabelButtonBackColor(ControlCondition condition)
        {
            switch (condition)
            {
                case ControlCondition.Normal:
                    // A checked check button renders Normal with the pressed appearance, so it
                    // still looks pressed after the mouse leaves.
                    if (ActAsCheckButton && Checked)
                        AppearenceProcessing(AppearancePressed, AppearanceHovered, AppearancePressed, AppearanceDisabled, StyleInfo.Instance.ButtonPressColor, StyleInfo.Instance.ButtonHoverColor, null, null);
                    else
                        AppearenceProcessing(AppearanceNormal, AppearanceHovered, AppearancePressed, AppearanceDisabled, null, StyleInfo.Instance.ButtonHoverColor, StyleInfo.Instance.ButtonPressColor, null);
                    break;
                case ControlCondition.Hover:
                    AppearenceProcessing(AppearanceHovered, AppearanceHovered, AppearancePressed, AppearanceDisabled, StyleInfo.Instance.ButtonHoverColor, StyleInfo.Instance.ButtonHoverColor, StyleInfo.Instance.ButtonPressColor, null);
                    break;
                case ControlCondition.Pressed:
                    AppearenceProcessing(AppearancePressed, AppearanceHovered, AppearancePressed, AppearanceDisabled, StyleInfo.Instance.ButtonPressColor, StyleInfo.Instance.ButtonHoverColor, StyleInfo.Instance.ButtonPressColor, null);
                    break;
            }
        }

        /// <summary>
        /// Filled in by Refresh and read by SetAdditionalControlBackColor, so state colors reflect
        /// the last Refresh.
        /// </summary>
        private Color ActiveNormalColor { get; set; }

        private Color ActiveHoverColor { get; set; }
        
        private Color ActivePressColor { get; set; }

        private Color ActiveDisableColor { get; set; }

        /// <summary>
        /// Empty hooks called on mouse enter, and on mouse down and leave, for derived classes to
        /// show or hide a tooltip.
        /// </summary>
        protected virtual void ShowToolTip() { }

        protected virtual void HideToolTip() { }

        /// <summary>
        /// The two SetChildIndex calls near the end leave the panel frontmost and the extra label
        /// directly behind it. The large layout is 64x70 with 8 pixels of top padding and a 32x32
        /// SVG image.
        /// </summary>
        private void InitializeComponent()
        {
            this.transparentPanel = new CyneRex.GlobalControls.AdditionalControls.TransparentPanel();
            this.lcAdditionalText = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // transparentPanel
            // 
            this.transparentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.transparentPanel.Appearance.Options.UseBackColor = true;
            this.transparentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transparentPanel.Location = new System.Drawing.Point(0, 0);
            this.transparentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.transparentPanel.Name = "transparentPanel";
            this.transparentPanel.Size = new System.Drawing.Size(48, 48);
            this.transparentPanel.TabIndex = 1;
            // 
            // lcAdditionalText
            // 
            this.lcAdditionalText.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lcAdditionalText.Appearance.Options.UseBackColor = true;
            this.lcAdditionalText.Appearance.Options.UseTextOptions = true;
            this.lcAdditionalText.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lcAdditionalText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lcAdditionalText.Location = new System.Drawing.Point(-24, 0);
            this.lcAdditionalText.Name = "lcAdditionalText";
            this.lcAdditionalText.Size = new System.Drawing.Size(41, 33);
            this.lcAdditionalText.TabIndex = 2;
            this.lcAdditionalText.Visible = false;
            // 
            // AppearanceDisabled
            // 
            this.AppearanceDisabled.BackColor = System.Drawing.Color.Empty;
            // 
            // AppearanceHovered
            // 
            this.AppearanceHovered.BackColor = System.Drawing.Color.Empty;
            // 
            // AppearanceNormal
            // 
            this.AppearanceNormal.BackColor = System.Drawing.Color.Empty;
            // 
            // AppearancePressed
            // 
            this.AppearancePressed.BackColor = System.Drawing.Color.Empty;
            // 
            // ProfileButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.transparentPanel);
            this.Controls.Add(this.lcAdditionalText);
            // 
            // LabelLayout.AutoSizeSettings
            // 
            this.LabelLayout.AutoSizeSettings.Padding = new System.Windows.Forms.Padding(0);
            this.LabelLayout.AutoSizeSettings.SvgImageSize = new System.Drawing.Size(0, 0);
            this.LabelLayout.AutoSizeSettings.WidthForVerticalMode = 32;

            // 
            // LabelLayout.SettingsLarge
            // 
            this.LabelLayout.SettingsLarge.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.LabelLayout.SettingsLarge.ShowText = true;
            this.LabelLayout.SettingsLarge.Size = new System.Drawing.Size(64, 70);
            this.LabelLayout.SettingsLarge.SvgImageSize = new System.Drawing.Size(32, 32);

            // 
            // LabelLayout.SettingsMedium
            // 
            this.LabelLayout.SettingsMedium.Padding = new System.Windows.Forms.Padding(0);
            this.LabelLayout.SettingsMedium.Size = new System.Drawing.Size(48, 48);
            this.LabelLayout.SettingsMedium.SvgImageSize = new System.Drawing.Size(32, 32);

            // 
            // LabelLayout.SettingsSmall
            // 
            this.LabelLayout.SettingsSmall.Padding = new System.Windows.Forms.Padding(0);
            this.LabelLayout.SettingsSmall.Size = new System.Drawing.Size(32, 32);
            this.LabelLayout.SettingsSmall.SvgImageSize = new System.Drawing.Size(16, 16);

            this.Name = "ProfileButton";
            this.Controls.SetChildIndex(this.lcAdditionalText, 0);
            this.Controls.SetChildIndex(this.transparentPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
