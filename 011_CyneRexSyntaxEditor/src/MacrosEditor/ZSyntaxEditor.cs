/*
 * Extends the Actipro SyntaxEditor control so it draws a placeholder hint over an empty, unfocused
 * editor and exposes the library's word-wrap and scroll-bar settings through the project's own
 * enums. The constructor installs the renderer, takes colors from the highlighting style registry
 * and subscribes to document-text and outlining-tag changes. Those two changes are raised again as
 * plain EventHandler events. WndProc recomputes isPlaceholderVisible after the base handles
 * message 15 and then paints the hint, and OnMouseWheel reads that flag to ignore scrolling while
 * the hint is shown. Most remaining members redeclare base events and properties with new and
 * forward every call to the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using CyneRex.SyntaxEditor.Helpers;
using CyneRex.SyntaxEditor.Renderer;
using CyneRex.SyntaxEditor.Types;

namespace CyneRex.SyntaxEditor.MacrosEditor
{
    public class ZSyntaxEditor : ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditor
    {
        #region properties
        /// <summary>
        /// Written only by WndProc on message 15 and read by OnMouseWheel, so it reflects the state
        /// at the most recent such message rather than being updated when Text or focus changes.
        /// </summary>
        bool isPlaceholderVisible = false;
        /// <summary>
        /// Margin keys whose widths push the placeholder right; it is filled in the constructor and
        /// matched by exact string equality against each margin's Key in WndProc.
        /// </summary>
        string[] _consideredMagrins;
        /// <summary>
        /// When true, WndProc adds EndEllipsis to the draw flags, so text that does not fit the
        /// padded area is cut with an ellipsis instead of being clipped.
        /// </summary>
        [Category("Placeholder")]
        [Description("Обрезка placeholder'а")]
        [DefaultValue(false)]
        public bool PlaceholderElipsis { get; set; } = false;
        /// <summary>
        /// The hint is drawn only while this is non-empty; an empty string, the default, turns the
        /// placeholder off entirely.
        /// </summary>
        [Category("Placeholder")]
        [Description("Текст placeholder'a")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [DefaultValue("")]
        public string Placeholder { get; set; } = "";
        [Category("Placeholder")]
        [Description("Шрифт placeholder'а")]
        public Font PlaceholderFont { get; set; } = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        /// <summary>
        /// Inset applied to the client rectangle before the margin widths are subtracted; the
        /// default of 3 on every side shrinks the width and height by 6 each.
        /// </summary>
        [Category("Placeholder")]
        [Description("Отступы для placeholder'а")]
        public Padding PlaceholderPadding { get; set; } = new Padding(3);
        #endregion

        #region ctor
        public ZSyntaxEditor() : base()
        {
            // Registers the executing assembly's full name as a hint with the Actipro license
            // manager before any other editor setup runs.
            ActiproSoftware.Products.ActiproLicenseManager.AddHintAssemblyName(Assembly.GetExecutingAssembly().FullName);

            Renderer = new ZenvalorRenderer(false);

            // The border color is read once here from the "SEBorderColor" style, so later changes
            // to that style are not picked up by this instance.
            BorderColor = HighlightStylesHelper.GetForegroundColorFromStyle("SEBorderColor", HighlightingStyleRegistry);

            HasSearchOverlayPaneKeyBindings = false;

            // The handler forwards each change as EditorDocumentTextChanged with empty event args.
            DocumentTextChanged += ZSyntaxEditor_DocumentTextChanged;

            // Subscribes to the outlining manager of the Document that exists at construction
            // time, and OnOutliningTagsChanged relays each change as OutliningTagsChanged.
            Document.OutliningManager.TagsChanged += OnOutliningTagsChanged;

            _consideredMagrins = new string[] { "Line Number", "Indicator", "Outlining", "Selection" };
        }
        #endregion

        #region override methods
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The base handler runs first, then the background is chosen from the enabled or
            // disabled style key.
            base.OnEnabledChanged(e);

            if (this.Enabled)
            {
                this.BackColor = HighlightStylesHelper.GetBackgroundColorFromStyle("SETextBackgroundColor", HighlightingStyleRegistry);
            }
            else
            {
                this.BackColor = HighlightStylesHelper.GetBackgroundColorFromStyle("SETextDisabledBackgroundColor", HighlightingStyleRegistry);
            }

            // Forces a repaint so the new background and, through WndProc, the placeholder are
            // drawn again at once.
            this.Invalidate();
        }
        /// <summary>
        /// Print requests are served by the editor's own Render with the supplied PaintEventArgs
        /// instead of the base OnPrint.
        /// </summary>
        protected override void OnPrint(PaintEventArgs e)
        {
            base.Render(e);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // While the hint is showing the wheel event is swallowed, so the view does not scroll
            // under the drawn text.
            if (!isPlaceholderVisible)
            {
                base.OnMouseWheel(e);
            }
        }
        protected override void WndProc(ref Message m)
        {
            // The base handles the message first, so the hint below is painted on top of whatever
            // the editor has just drawn.
            base.WndProc(ref m);

            if (m.Msg == 15)
            {
                // The hint shows only when all three hold: the control lacks focus, Text is null
                // or empty, and Placeholder is non-empty.
                isPlaceholderVisible = !this.Focused && string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(Placeholder);

                if (isPlaceholderVisible)
                {
                    using (var graphics = this.CreateGraphics())
                    {
                        // Example: a 200x100 client area with padding 3 gives (3,3,194,94); a
                        // visible 30-pixel "Line Number" margin then moves it to (33,3,164,94).
                        Rectangle rect = ClientRectangle;
                        rect.Offset(PlaceholderPadding.Left, PlaceholderPadding.Top);
                        rect.Width -= PlaceholderPadding.Horizontal;
                        rect.Height -= PlaceholderPadding.Vertical;

                        // Each visible margin whose Key is in _consideredMagrins moves the hint
                        // right by that margin's width, so the hint starts after the gutter. The
                        // width shrinks by the same amount so the hint keeps its right edge.
                        foreach (var margin in ActiveView?.Margins.Where(mr => mr.Visibility == ActiproSoftware.UI.WinForms.Controls.Visibility.Visible && _consideredMagrins.Any(v => v == mr.Key)))
                        {
                            rect.Offset(margin.VisualElement.Bounds.Width, 0);
                            rect.Width -= margin.VisualElement.Bounds.Width;
                        }

                        // WordBreak wraps long hints across lines, and the ternary contributes no
                        // flag bits when PlaceholderElipsis is false.
                        var flag = TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl | (PlaceholderElipsis == true ? TextFormatFlags.EndEllipsis : 0);
                        var color = HighlightStylesHelper.GetForegroundColorFromStyle("SEPlaceHolder", HighlightingStyleRegistry);

                        // A transparent background leaves the editor's own background, painted by
                        // the base, visible around the glyphs.
                        TextRenderer.DrawText(graphics, Placeholder, PlaceholderFont, rect, color, Color.Transparent, flag);
                    }
                }
            }
        }
        #endregion

        #region new Events
        /// <summary>
        /// This and the following redeclared events forward add and remove to the base event, so a
        /// handler attached through this type or through a base reference lands on the same
        /// invocation list.
        /// </summary>
        new public event EventHandler LostFocus
        {
            add
            {
                base.LostFocus += value;
            }
            remove
            {
                base.LostFocus -= value;
            }
        }
        new public event EventHandler TextChanged
        {
            add
            {
                base.TextChanged += value;
            }
            remove
            {
                base.TextChanged -= value;
            }
        }
        new public event KeyEventHandler KeyDown
        {
            add
            {
                base.KeyDown += value;
            }
            remove
            {
                base.KeyDown -= value;
            }
        }
        new public event EventHandler Click
        {
            add
            {
                base.Click += value;
            }
            remove
            {
                base.Click -= value;
            }
        }
        new public event EventHandler GotFocus
        {
            add
            {
                base.GotFocus += value;
            }
            remove
            {
                base.GotFocus -= value;
            }
        }
        public new event EventHandler DocumentParseDataChanged
        {
            add
            {
                base.DocumentParseDataChanged += value;
            }
            remove
            {
                base.DocumentParseDataChanged -= value;
            }
        }
        #endregion

        #region new properties
        /// <summary>
        /// This and the following redeclared properties only pass get and set through to the base,
        /// so they keep the base behaviour unchanged.
        /// </summary>
        new public bool IsLineNumberMarginVisible
        {
            get
            {
                return base.IsLineNumberMarginVisible;
            }
            set
            {
                base.IsLineNumberMarginVisible = value;
            }
        }
        new public bool IsOutliningMarginVisible
        {
            get
            {
                return base.IsOutliningMarginVisible;
            }
            set
            {
                base.IsOutliningMarginVisible = value;
            }
        }
        new public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        new public Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        new public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        new public bool CanScrollPastDocumentEnd
        {
            get
            {
                return base.CanScrollPastDocumentEnd;
            }
            set
            {
                base.CanScrollPastDocumentEnd = value;
            }
        }
        #endregion

        #region used events
        /// <summary>
        /// Raised only from ZSyntaxEditor_DocumentTextChanged; subscribers get the original sender
        /// but not the snapshot change details.
        /// </summary>
        public new event EventHandler EditorDocumentTextChanged;
        private void ZSyntaxEditor_DocumentTextChanged(object sender, EditorSnapshotChangedEventArgs e)
        {
            // The EditorSnapshotChangedEventArgs are dropped and EventArgs.Empty is passed, so
            // handlers must read the document themselves to see what changed.
            this.EditorDocumentTextChanged?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Occurs when the tags in the OutliningManager change.
        /// </summary>
        public event EventHandler OutliningTagsChanged;

        /// <summary>
        /// Occurs when the tags in the OutliningManager change.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="TagsChangedEventArgs"/> that contains the event data.</param>
        private void OnOutliningTagsChanged(object sender, TagsChangedEventArgs e)
        {
            // The sender is this editor, not the outlining manager, and the TagsChangedEventArgs
            // are replaced by EventArgs.Empty.
            OutliningTagsChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion
        #region additional methods
        /// <summary>
        /// Reads and writes the caret offset of ActiveView, so the value belongs to whichever view
        /// is active at the time of the call.
        /// </summary>
        public int CaretOffset
        {
            get
            {
                return this.ActiveView.Selection.CaretOffset;
            }
            set
            {
                this.ActiveView.Selection.CaretOffset = value;
            }
        }
        /// <summary>
        /// Setting this writes to the active view's SelectedText, so the text goes into the active
        /// view's current selection.
        /// </summary>
        public string SelectedText
        {
            get
            {
                return this.ActiveView.SelectedText;
            }
            set
            {
                this.ActiveView.SelectedText = value;
            }
        }
        /// <summary>
        /// Returns the line of the start position of the first visible view line.
        /// </summary>
        public int FirstVisibleRow
        {
            get
            {
                if (this.ActiveView.VisibleViewLines.Count > 0)
                {
                    return ActiveView.VisibleViewLines[0].VisibleStartPosition.Line;
                }
                // With no visible view lines the result is 0, which cannot be told apart from the
                // first line being at the top.
                return 0;
            }
        }
        #endregion

        #region additional properties
        /// <summary>
        /// Maps between the library's WordWrapMode and EditorWordWrap one to one; any value outside
        /// the three known cases becomes None in both directions.
        /// </summary>
        public EditorWordWrap WordWrap
        {
            get
            {
                switch (this.WordWrapMode)
                {
                    case WordWrapMode.None:
                        return EditorWordWrap.None;
                    case WordWrapMode.Word:
                        return EditorWordWrap.Word;
                    case WordWrapMode.Character:
                        return EditorWordWrap.Character;
                    default:
                        return EditorWordWrap.None;
                }
            }
            set
            {
                switch (value)
                {
                    case EditorWordWrap.None:
                        this.WordWrapMode = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.WordWrapMode.None;
                        break;
                    case EditorWordWrap.Word:
                        this.WordWrapMode = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.WordWrapMode.Word;
                        break;
                    case EditorWordWrap.Character:
                        this.WordWrapMode = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.WordWrapMode.Character;
                        break;
                    default:
                        this.WordWrapMode = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.WordWrapMode.None;
                        break;
                }
            }
        }
        /// <summary>
        /// Translates base ScrollBarVisibility to EditorScrollBarVisibility and back; an
        /// unrecognised value falls back to Auto in either direction.
        /// </summary>
        public EditorScrollBarVisibility VerticalScrollBarVisibility
        {
            get
            {
                switch (base.VerticalScrollBarVisibility)
                {
                    case ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Auto:
                        return EditorScrollBarVisibility.Auto;
                    case ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Hidden:
                        return EditorScrollBarVisibility.Hidden;
                    case ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Visible:
                        return EditorScrollBarVisibility.Visible;
                    default:
                        return EditorScrollBarVisibility.Auto;
                }
            }
            set
            {
                switch (value)
                {
                    case EditorScrollBarVisibility.Auto:
                        base.VerticalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Auto;
                        break;
                    case EditorScrollBarVisibility.Hidden:
                        base.VerticalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Hidden;
                        break;
                    case EditorScrollBarVisibility.Visible:
                        base.VerticalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Visible;
                        break;
                    default:
                        base.VerticalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Auto;
                        break;
                }
            }
        }
        /// <summary>
        /// Same mapping as VerticalScrollBarVisibility applied to the horizontal bar, with Auto as
        /// the fallback for unknown values.
        /// </summary>
        public EditorScrollBarVisibility HorizontalScrollBarVisibility
        {
            get
            {
                switch (base.HorizontalScrollBarVisibility)
                {
                    case ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Auto:
                        return EditorScrollBarVisibility.Auto;
                    case ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Hidden:
                        return EditorScrollBarVisibility.Hidden;
                    case ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Visible:
                        return EditorScrollBarVisibility.Visible;
                    default:
                        return EditorScrollBarVisibility.Auto;
                }
            }
            set
            {
                switch (value)
                {
                    case EditorScrollBarVisibility.Auto:
                        base.HorizontalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Auto;
                        break;
                    case EditorScrollBarVisibility.Hidden:
                        base.HorizontalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Hidden;
                        break;
                    case EditorScrollBarVisibility.Visible:
                        base.HorizontalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Visible;
                        break;
                    default:
                        base.HorizontalScrollBarVisibility = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ScrollBarVisibility.Auto;
                        break;
                }
            }
        }
        #endregion
    }
}
