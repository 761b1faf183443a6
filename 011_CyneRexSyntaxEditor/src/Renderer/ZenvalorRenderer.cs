/*
 * Repaints the scroll bars and the scroll-bar block of an Actipro SyntaxEditor using colors from
 * the active DevExpress skin's SVG palette. The constructor reads the palette once and builds
 * brushes only for the entries it finds. Each draw override checks its brush and falls back to the
 * base renderer when that brush is null or visual styles are unsupported. The isCodeEditor and
 * IsDarkMode pair affects only the scroll-bar background and block: a code editor in light mode
 * keeps the base look for those two, while buttons and thumb are custom-drawn either way. Arrow
 * glyphs come from the Resources bitmaps and are drawn at fixed pixel offsets.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CyneRex.SyntaxEditor.Renderer
{
    using DevExpress.Skins;
    using DevExpress.Utils.Svg;
    using DevExpress.LookAndFeel;

    using ActiproSoftware.UI.WinForms.Controls;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

    using CyneRex.SyntaxEditor.Properties;

    /// <summary>
    /// Системный рендер
    /// </summary>
    internal class ZenvalorRenderer : SyntaxEditorRenderer
    {
        #region Members

        /// <summary>
        /// Set once by the constructor and never changed. Only DrawScrollBarBackground and
        /// DrawScrollBarBlockBackground read it, together with IsDarkMode.
        /// </summary>
        private bool isCodeEditor;

        /// <summary>
        /// These pens are built in the constructor from the "Brush Major" and "Brush Minor" palette
        /// entries. They stay null when either entry is missing.
        /// </summary>
        private Pen EditorViewBorder;
        private Pen EditorViewBorderDisabled;
        /// <summary>
        /// Unlike the other members, the line-number pen and brush use fixed colors rather than
        /// palette colors. They are created whenever a palette exists.
        /// </summary>
        private Pen EditorViewLineNumberMargin;

        /// <summary>
        /// TextAreaBackgroundDisabled (the "Paint" color) fills the scroll-bar block. Both brushes
        /// stay null unless "Paint" and "Paint High" are both present.
        /// </summary>
        private SolidBrush TextAreaBackground;
        private SolidBrush TextAreaBackgroundDisabled;
        
        /// <summary>
        /// Both background brushes come from the same "ScrollShaft" color, so an enabled and a
        /// disabled barrel are filled alike.
        /// </summary>
        private SolidBrush ScrollBarBackground;
        private SolidBrush ScrollBarBackgroundDisabled;
        /// <summary>
        /// The three thumb brushes are assigned together or not at all. A null check on
        /// ScrollBarThumb alone is therefore enough to guard all three.
        /// </summary>
        private SolidBrush ScrollBarThumb;
        private SolidBrush ScrollBarThumbHot;
        private SolidBrush ScrollBarThumbPressed;
        /// <summary>
        /// Button brushes follow the same all-or-nothing rule. A disabled button reuses the plain
        /// ScrollBarButton brush rather than having its own.
        /// </summary>
        private SolidBrush ScrollBarButton;
        private SolidBrush ScrollBarButtonHot;
        private SolidBrush ScrollBarButtonPressed;

        private SolidBrush EditorViewLineNumberForeColor;


        #endregion
        #region Properties

        /// <summary>
        /// Defaults to false. A renderer built with codeEditor true therefore uses the base
        /// background and block drawing until this is set to true.
        /// </summary>
        public bool IsDarkMode { get; set; }

        #endregion
        #region Constructors
        /// <summary>
        /// Pass true for the code editor so that light mode keeps the stock scroll-bar background
        /// and block. With the default false, those parts always use palette colors.
        /// </summary>
        public ZenvalorRenderer(bool codeEditor = false)
        {

            isCodeEditor = codeEditor;

            // The null-conditional yields a null palette when no skin is returned. In that case
            // every brush stays null, and each override except the thumb on a disabled bar goes to
            // the base renderer.
            SvgPalette palette = CommonSkins.GetSkin(UserLookAndFeel.Default)?.CustomSvgPalettes[UserLookAndFeel.Default.ActiveSvgPaletteName];
            if (palette != null)
            {
                // Номера строк
                EditorViewLineNumberForeColor = new SolidBrush(Color.FromArgb(90, 220, 255));
                EditorViewLineNumberMargin = new Pen(Color.White);

                // Границы (разделитель)
                if (palette["Brush Major"] != null && palette["Brush Minor"] != null)
                {
                    this.EditorViewBorderDisabled = new Pen(palette["Brush Minor"].Value);
                    this.EditorViewBorder = new Pen(palette["Brush Major"].Value);
                }

                // Цвет текстового поля
                if (palette["Paint"] != null && palette["Paint High"] != null)
                {
                    this.TextAreaBackgroundDisabled = new SolidBrush(palette["Paint"].Value);
                    this.TextAreaBackground = new SolidBrush(palette["Paint High"].Value);
                }

                // Цвет фона скроллбара
                if (palette["ScrollShaft"] != null)
                {
                    // Enabled and disabled barrels share one color here, so
                    // DrawScrollBarBackground looks the same in both states.
                    this.ScrollBarBackgroundDisabled = new SolidBrush(palette["ScrollShaft"].Value);
                    this.ScrollBarBackground = new SolidBrush(palette["ScrollShaft"].Value);
                }


                // All three thumb states must exist in the palette, so the thumb is either fully
                // themed or left to the base renderer.
                if (palette["ScrollThumb"] != null &&
                    palette["ScrollThumbHover"] != null &&
                    palette["ScrollThumbPressed"] != null)
                {
                    this.ScrollBarThumb = new SolidBrush(palette["ScrollThumb"].Value);
                    this.ScrollBarThumbHot = new SolidBrush(palette["ScrollThumbHover"].Value);
                    this.ScrollBarThumbPressed = new SolidBrush(palette["ScrollThumbPressed"].Value);
                }

                // The same all-three rule applies to buttons, matching the single ScrollBarButton
                // null check in DrawScrollBarButton.
                if (palette["ScrollButton"] != null &&
                    palette["ScrollButtonHover"] != null &&
                    palette["ScrollButtonPressed"] != null)
                {
                    this.ScrollBarButton = new SolidBrush(palette["ScrollButton"].Value);
                    this.ScrollBarButtonHot = new SolidBrush(palette["ScrollButtonHover"].Value);
                    this.ScrollBarButtonPressed = new SolidBrush(palette["ScrollButtonPressed"].Value);
                }
            }
        }
        #endregion
        #region Methods
        public override void DrawScrollBarBackground(PaintEventArgs e, Rectangle bounds, ScrollBar scrollBar)
        {
            // A code editor in light mode keeps the stock scroll-bar barrel.
            if (isCodeEditor && !IsDarkMode)
            {
                base.DrawScrollBarBackground(e, bounds, scrollBar);
                return;
            }

            if (!VisualStyleRenderer.IsSupported || ScrollBarBackground == null)
            {
                // Draw with the base renderer
                base.DrawScrollBarBackground(e, bounds, scrollBar);
            }
            else
            {
                // On an enabled bar, only the barrel before and after the thumb is filled, which
                // leaves the thumb's rectangle to DrawScrollBarThumb. On a disabled bar, the whole
                // bounds are filled.
                if (scrollBar.Enabled)
                {
                    var rectBeforeThumb = scrollBar.BarrelBeforeThumbBounds;
                    // An empty region is skipped. For example, with the thumb at the very top, the
                    // area before the thumb has zero height and only the area after it is painted.
                    if ((rectBeforeThumb.Width > 0) && (rectBeforeThumb.Height > 0))
                    {
                        var scrollCommandType = scrollBar.CurrentScrollCommand;
                        var thumbRectangle = scrollBar.DecreaseLargeCommand;
                        if (scrollBar.Orientation == ActiproSoftware.UI.WinForms.Controls.Orientation.Horizontal)
                        {
                            e.Graphics.FillRectangle(ScrollBarBackground, rectBeforeThumb);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(ScrollBarBackground, rectBeforeThumb);
                        }
                    }

                    // Draw the bar behind the thumb
                    var rectAfterThumb = scrollBar.BarrelAfterThumbBounds;
                    // This applies the same zero-size guard to the region past the thumb, which is
                    // empty when the thumb sits at the end of the bar.
                    if ((rectAfterThumb.Width > 0) && (rectAfterThumb.Height > 0))
                    {
                        var scrollCommandType = scrollBar.CurrentScrollCommand;
                        var thumbRectangle = scrollBar.IncreaseLargeCommand;
                        if (scrollBar.Orientation == ActiproSoftware.UI.WinForms.Controls.Orientation.Horizontal)
                        {
                            e.Graphics.FillRectangle(ScrollBarBackground, rectAfterThumb);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(ScrollBarBackground, rectAfterThumb);
                        }
                    }
                }
                else
                {
                    // ScrollBarBackgroundDisabled is created together with ScrollBarBackground, so
                    // it is non-null once the earlier null check has passed.
                    if (scrollBar.Orientation == ActiproSoftware.UI.WinForms.Controls.Orientation.Horizontal)
                    {
                        e.Graphics.FillRectangle(ScrollBarBackgroundDisabled, bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(ScrollBarBackgroundDisabled, bounds);
                    }
                }
            }
        }

        public override void DrawScrollBarBlockBackground(PaintEventArgs e, Rectangle bounds, IEditorView view)
        {
            // The block is filled with the "Paint" color (TextAreaBackgroundDisabled), not the
            // scroll-shaft color. It falls back to base when that brush was never created or in
            // code-editor light mode.
            if ((isCodeEditor && !IsDarkMode) || TextAreaBackgroundDisabled == null)
            {
                base.DrawScrollBarBlockBackground(e, bounds, view);
                return;
            }

            // Any exception thrown while filling causes the block to be redrawn by the base
            // renderer instead.
            try
            {
                e.Graphics.FillRectangle(TextAreaBackgroundDisabled, bounds);
            }
            catch
            {
                base.DrawScrollBarBlockBackground(e, bounds, view);
            }
        }

        /// <summary>
        /// Unlike the background and block, buttons do not check isCodeEditor or IsDarkMode, so
        /// they are themed in light mode too.
        /// </summary>
        public override void DrawScrollBarButton(PaintEventArgs e, Rectangle bounds, ScrollBarButton button)
        {
            if (!VisualStyleRenderer.IsSupported || ScrollBarButton == null)
            {
                // Draw with the base renderer
                base.DrawScrollBarButton(e, bounds, button);
            }
            else
            {
                // The flags are tested in the order Disabled, Pressed, Hot, and the first match
                // wins. For example, a state that is both Pressed and Hot uses the pressed brush,
                // and a Disabled state uses the plain button brush.
                var drawState = button.GetDrawState();
                // Only the two small-step commands get custom painting. A button bound to any
                // other command is not painted by this method.
                if (button.CommandLink.Command == button.ScrollBar.DecreaseSmallCommand)
                {
                    if (button.ScrollBar.Orientation == ActiproSoftware.UI.WinForms.Controls.Orientation.Horizontal)
                    {
                        if ((drawState & UIElementDrawState.Disabled) == UIElementDrawState.Disabled)
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Pressed) == UIElementDrawState.Pressed)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonPressed, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Hot) == UIElementDrawState.Hot)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonHot, bounds);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }

                        // The left arrow is a fixed 5×7 image placed 6 px right of and 5 px below
                        // the button's top-left corner. It is not scaled to the button bounds.
                        e.Graphics.DrawImage(Resources.Left, bounds.Left + 6, bounds.Top + 5, 5, 7);
                    }
                    else
                    {
                        if ((drawState & UIElementDrawState.Disabled) == UIElementDrawState.Disabled)
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Pressed) == UIElementDrawState.Pressed)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonPressed, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Hot) == UIElementDrawState.Hot)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonHot, bounds);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }

                        // Vertical arrows are 7 wide by 5 high, so their offsets are swapped to
                        // (5, 6) compared with the horizontal arrows.
                        e.Graphics.DrawImage(Resources.Up, bounds.Left + 5, bounds.Top + 6, 7, 5);
                    }
                }
                else if (button.CommandLink.Command == button.ScrollBar.IncreaseSmallCommand)
                {
                    if (button.ScrollBar.Orientation == ActiproSoftware.UI.WinForms.Controls.Orientation.Horizontal)
                    {
                        if ((drawState & UIElementDrawState.Disabled) == UIElementDrawState.Disabled)
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Pressed) == UIElementDrawState.Pressed)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonPressed, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Hot) == UIElementDrawState.Hot)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonHot, bounds);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }

                        // The right arrow uses the same 5×7 size and (6, 5) offset as the left
                        // arrow.
                        e.Graphics.DrawImage(Resources.Right, bounds.Left + 6, bounds.Top + 5, 5, 7);
                    }
                    else
                    {
                        if ((drawState & UIElementDrawState.Disabled) == UIElementDrawState.Disabled)
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Pressed) == UIElementDrawState.Pressed)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonPressed, bounds);
                        }
                        else if ((drawState & UIElementDrawState.Hot) == UIElementDrawState.Hot)
                        {
                            e.Graphics.FillRectangle(ScrollBarButtonHot, bounds);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(ScrollBarButton, bounds);
                        }

                        // The down arrow mirrors the up arrow: 7×5 at offset (5, 6).
                        e.Graphics.DrawImage(Resources.Down, bounds.Left + 5, bounds.Top + 6, 7, 5);
                    }
                }
            }
        }

        /// <summary>
        /// On a disabled bar, nothing is drawn for the thumb, not even by the base renderer. The
        /// background has already filled the whole bounds with the disabled brush.
        /// </summary>
        public override void DrawScrollBarThumb(PaintEventArgs e, Rectangle bounds, ScrollBarThumb thumb)
        {
            if (!thumb.ScrollBar.Enabled)
                return;

            if (!VisualStyleRenderer.IsSupported || ScrollBarThumb == null)
            {
                // Draw with the base renderer
                base.DrawScrollBarThumb(e, bounds, thumb);
            }
            else
            {
                // The pressed state is checked before hot, so a thumb being dragged under the
                // cursor shows the pressed color.
                var drawState = thumb.GetDrawState();
                if (thumb.ScrollBar.Orientation == ActiproSoftware.UI.WinForms.Controls.Orientation.Horizontal)
                {
                    if ((drawState & UIElementDrawState.Pressed) == UIElementDrawState.Pressed)
                    {
                        e.Graphics.FillRectangle(ScrollBarThumbPressed, bounds);
                    }
                    else if ((drawState & UIElementDrawState.Hot) == UIElementDrawState.Hot)
                    {
                        e.Graphics.FillRectangle(ScrollBarThumbHot, bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(ScrollBarThumb, bounds);
                    }
                }
                else
                {
                    if ((drawState & UIElementDrawState.Pressed) == UIElementDrawState.Pressed)
                    {
                        e.Graphics.FillRectangle(ScrollBarThumbPressed, bounds);
                    }
                    else if ((drawState & UIElementDrawState.Hot) == UIElementDrawState.Hot)
                    {
                        e.Graphics.FillRectangle(ScrollBarThumbHot, bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(ScrollBarThumb, bounds);
                    }
                }
            }
        }

        /// <summary>
        /// This override only forwards to the base renderer. Its orientation parameter is the
        /// WinForms Orientation type, not the Actipro one used by the scroll-bar methods.
        /// </summary>
        public override void DrawEditorViewSplitButton(PaintEventArgs e, Rectangle bounds, IEditorView view, System.Windows.Forms.Orientation orientation)
        {
            base.DrawEditorViewSplitButton(e, bounds, view, orientation);
        }


        #endregion
    }
}
