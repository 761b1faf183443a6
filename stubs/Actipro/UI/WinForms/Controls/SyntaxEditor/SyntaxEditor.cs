// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditor: a plain WinForms
// text editor that draws its document itself, in a fixed-pitch font unless given another, each
// token in the colour that the document language's taggers and the highlighting style registry
// give it, and the document's indicators (breakpoints, current statement, marks) and the matches
// of the view's highlighted search over it. The keyboard and mouse move the caret and select;
// typing, Back, Delete, Ctrl+X/C/V (cut, copy, paste), Ctrl+Z/Y (undo, redo) and Ctrl+A work as
// usual, and Ctrl+Space asks the language's completion provider for a list. Each change of the
// text goes to the language's text change event sinks and raises DocumentTextChanged and
// TextChanged. It has one view, WinForms scroll bars, the indicator, line number and selection
// margins on the left (child controls that hand their mouse events on to the editor) and the
// margins its margin factories make; no split views, word wrap, outlining, parsing or search
// overlay, whose settings are only kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class SyntaxEditor : Control
    {
        private readonly EditorView _view;
        private readonly List<EditorViewMarginBase> _margins = new List<EditorViewMarginBase>();
        private readonly VScrollBar _verticalBar = new VScrollBar { Dock = DockStyle.Right, Cursor = Cursors.Default, Visible = false };
        private readonly HScrollBar _horizontalBar = new HScrollBar { Dock = DockStyle.Bottom, Cursor = Cursors.Default, Visible = false };
        private IEditorDocument _document;
        private IHighlightingStyleRegistry _highlightingStyleRegistry = AmbientHighlightingStyleRegistry.Instance;
        private Color _borderColor;
        private bool _isMultiLine = true;
        private ScrollBarVisibility _horizontalScrollBarVisibility;
        private ScrollBarVisibility _verticalScrollBarVisibility;
        private bool _showsVerticalBar;
        private bool _showsHorizontalBar;
        private Size _contentSize;
        private int _scrollX;
        private int _scrollY;
        private float _charWidth;
        private bool _selecting;
        private bool _keyHandled;
        private bool _isLineNumberMarginVisible;
        private bool _isIndicatorMarginVisible = true;
        private bool _isSelectionMarginVisible = true;
        private int _marginsLeft;
        private int _marginsTop;

        public SyntaxEditor()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
            Cursor = Cursors.IBeam;
            _verticalBar.Scroll += (sender, e) =>
            {
                ScrollTo(_scrollX, e.NewValue);
                Scroll?.Invoke(this, e);
            };
            _horizontalBar.Scroll += (sender, e) =>
            {
                ScrollTo(e.NewValue, _scrollY);
                Scroll?.Invoke(this, e);
            };
            Controls.Add(_verticalBar);
            Controls.Add(_horizontalBar);
            _view = new EditorView(this);
            IntelliPrompt = new IntelliPromptManager(this);
            ViewMarginFactories = new EditorViewMarginFactoryCollection(this);
            AddMargins(new EditorViewMarginBase[] { new IndicatorMargin(_view), new LineNumberMargin(_view), new SelectionMargin(_view) });
            Document = new EditorDocument();
        }

        public event EventHandler<EditorSnapshotChangedEventArgs> DocumentTextChanged;

        public event EventHandler<EditorSnapshotChangingEventArgs> DocumentTextChanging;

        public event EventHandler<EditorDocumentLanguageChangedEventArgs> DocumentLanguageChanged;

        public event EventHandler DocumentIsModifiedChanged;

        public event ScrollEventHandler Scroll;

        /// <summary>
        /// Raised when a parser gives new data for the document; the stand-in has no parser.
        /// </summary>
        public event EventHandler DocumentParseDataChanged
        {
            add { }
            remove { }
        }

        public IEditorDocument Document
        {
            get { return _document; }
            set
            {
                if (_document != null)
                {
                    ((EditorDocument)_document).TextChanging -= OnDocumentTextChanging;
                    ((EditorDocument)_document).TextChanged -= OnDocumentTextChanged;
                    ((EditorDocument)_document).LanguageChanged -= OnDocumentLanguageChanged;
                    ((EditorDocument)_document).IsModifiedChanged -= OnDocumentIsModifiedChanged;
                    _document.IndicatorManager.Changed -= OnIndicatorsChanged;
                }
                _document = value;
                ((EditorDocument)_document).TextChanging += OnDocumentTextChanging;
                ((EditorDocument)_document).TextChanged += OnDocumentTextChanged;
                ((EditorDocument)_document).LanguageChanged += OnDocumentLanguageChanged;
                ((EditorDocument)_document).IsModifiedChanged += OnDocumentIsModifiedChanged;
                _document.IndicatorManager.Changed += OnIndicatorsChanged;
                _view.Selection.Select(0, 0);
                UpdateScrollBars();
            }
        }

        public IEditorView ActiveView => _view;

        public override string Text
        {
            get { return _document?.CurrentSnapshot.Text ?? string.Empty; }
            set { _document?.SetText(value); }
        }

        public SyntaxEditorRenderer Renderer { get; set; } = new SyntaxEditorRenderer();

        public IHighlightingStyleRegistry HighlightingStyleRegistry
        {
            get { return _highlightingStyleRegistry; }
            set
            {
                _highlightingStyleRegistry = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public bool IsMultiLine
        {
            get { return _isMultiLine; }
            set
            {
                _isMultiLine = value;
                UpdateScrollBars();
            }
        }

        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return _horizontalScrollBarVisibility; }
            set
            {
                _horizontalScrollBarVisibility = value;
                UpdateScrollBars();
            }
        }

        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return _verticalScrollBarVisibility; }
            set
            {
                _verticalScrollBarVisibility = value;
                UpdateScrollBars();
            }
        }

        public bool AcceptsTab { get; set; } = true;

        public bool IsAutoCorrectEnabled { get; set; }

        public bool IsDefaultContextMenuEnabled { get; set; } = true;

        public bool IsDelimiterHighlightingEnabled { get; set; }

        public bool HasSearchOverlayPaneKeyBindings { get; set; } = true;

        public bool CanScrollPastDocumentEnd { get; set; }

        public bool CanSplitHorizontally { get; set; } = true;

        public WordWrapMode WordWrapMode { get; set; }

        public bool IsLineNumberMarginVisible
        {
            get { return _isLineNumberMarginVisible; }
            set
            {
                _isLineNumberMarginVisible = value;
                UpdateScrollBars();
            }
        }

        public bool IsOutliningMarginVisible { get; set; }

        public bool IsIndicatorMarginVisible
        {
            get { return _isIndicatorMarginVisible; }
            set
            {
                _isIndicatorMarginVisible = value;
                UpdateScrollBars();
            }
        }

        public bool IsSelectionMarginVisible
        {
            get { return _isSelectionMarginVisible; }
            set
            {
                _isSelectionMarginVisible = value;
                UpdateScrollBars();
            }
        }

        public bool IsSearchResultHighlightingEnabled { get; set; }

        public IntelliPromptManager IntelliPrompt { get; }

        public EditorViewMarginFactoryCollection ViewMarginFactories { get; }

        internal IList<EditorViewMarginBase> Margins => _margins;

        internal CompletionSession Session { get; set; }

        internal Point CaretBottomLeft => PointAt(_view.Selection.CaretOffset) + new Size(0, LineHeight);

        private TextSnapshot Snapshot => (TextSnapshot)_document.CurrentSnapshot;

        internal int LineHeight => Font.Height;

        private int TextLeft => _marginsLeft + 3;

        private int TextTop => _marginsTop + 2;

        private float CharWidth => _charWidth > 0 ? _charWidth : (_charWidth = TextRenderer.MeasureText(new string('M', 20), Font, Size.Empty, TextFormatFlags.NoPadding).Width / 20f);

        private Rectangle TextArea => new Rectangle(0, 0, ClientSize.Width - (_showsVerticalBar ? _verticalBar.Width : 0), ClientSize.Height - (_showsHorizontalBar ? _horizontalBar.Height : 0));

        /// <summary>
        /// Draws the editor: background, marked text, selection, coloured text, caret and border.
        /// </summary>
        public void Render(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            TextSnapshot snapshot = Snapshot;
            Color foreground = StyleColor("PlainText", true, ForeColor);
            Color background = Enabled ? StyleColor("PlainText", false, BackColor) : BackColor;
            using (SolidBrush brush = new SolidBrush(background))
                graphics.FillRectangle(brush, ClientRectangle);
            Color[] colors = Classify(snapshot, foreground, out Color[] backgrounds);
            TextRange selection = _view.Selection.TextRange;
            Color selectionColor = Focused ? StyleColor("SelectedText", false, SystemColors.Highlight) : StyleColor("InactiveSelectedText", false, SystemColors.ControlLight);
            float charWidth = CharWidth;
            graphics.SetClip(TextArea);
            foreach (int line in VisibleLines())
            {
                int start = snapshot.LineStart(line), end = snapshot.LineEnd(line);
                int y = TextTop + line * LineHeight - _scrollY;
                int selectionStart = Math.Max(start, selection.StartOffset), selectionEnd = Math.Min(end, selection.EndOffset);
                bool lineEndSelected = selection.StartOffset <= end && selection.EndOffset > end;
                for (int i = start, j; i < end; i = j)
                {
                    for (j = i + 1; j < end && backgrounds[j] == backgrounds[i]; j++)
                    {
                    }
                    if (backgrounds[i].IsEmpty)
                        continue;
                    using (SolidBrush brush = new SolidBrush(backgrounds[i]))
                        graphics.FillRectangle(brush, PointAt(i).X, y, PointAt(j).X - PointAt(i).X, LineHeight);
                }
                if (selectionStart < selectionEnd || lineEndSelected)
                {
                    int left = PointAt(selectionStart).X, right = PointAt(selectionEnd).X + (lineEndSelected ? (int)charWidth : 0);
                    using (SolidBrush brush = new SolidBrush(selectionColor))
                        graphics.FillRectangle(brush, left, y, right - left, LineHeight);
                }
                int column = 0;
                for (int i = start; i < end;)
                {
                    int runColumn = column, j = i;
                    StringBuilder run = new StringBuilder();
                    for (; j < end && colors[j] == colors[i]; j++)
                    {
                        int next = TextSnapshot.NextColumn(snapshot.Text[j], column);
                        run.Append(snapshot.Text[j] == '\t' ? new string(' ', next - column) : snapshot.Text[j].ToString());
                        column = next;
                    }
                    TextRenderer.DrawText(graphics, run.ToString(), Font, new Point(TextLeft + (int)(runColumn * charWidth) - _scrollX, y), colors[i], TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
                    i = j;
                }
            }
            if (Focused)
            {
                Point caret = PointAt(_view.Selection.CaretOffset);
                using (Pen pen = new Pen(foreground))
                    graphics.DrawLine(pen, caret.X, caret.Y, caret.X, caret.Y + LineHeight - 1);
            }
            graphics.ResetClip();
            if (_borderColor.A > 0)
            {
                using (Pen pen = new Pen(_borderColor))
                    graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        /// <summary>
        /// Where the mouse is: in a margin (at the start of the line beside it), in the text or
        /// outside both.
        /// </summary>
        public IHitTestResult HitTest(Point location)
        {
            TextSnapshot snapshot = Snapshot;
            IEditorViewMargin margin = _margins.FirstOrDefault(m => m.Visible && m.Bounds.Contains(location));
            if (margin != null)
            {
                int line = LineAt(location.Y);
                return new HitTestResult(HitTestResultType.ViewMargin, margin, snapshot.LineStart(line), new TextPosition(line, 0));
            }
            if (!TextArea.Contains(location))
                return new HitTestResult(HitTestResultType.None, null, -1, new TextPosition(-1, -1));
            int offset = OffsetAt(location);
            return new HitTestResult(HitTestResultType.ViewTextArea, null, offset, snapshot.PositionAt(offset));
        }

        internal IEnumerable<int> VisibleLines()
        {
            int first = Math.Max(0, (_scrollY - TextTop) / LineHeight);
            int last = Math.Min(Snapshot.LineCount - 1, (_scrollY + TextArea.Height - TextTop) / LineHeight);
            return Enumerable.Range(first, Math.Max(0, last - first + 1));
        }

        internal int FullyVisibleLineCount => Math.Max(0, (TextArea.Height - TextTop) / LineHeight);

        internal int LineTop(int line) => TextTop + line * LineHeight - _scrollY;

        internal int LineAt(int y) => Math.Max(0, Math.Min(Snapshot.LineCount - 1, (y + _scrollY - TextTop) / LineHeight));

        /// <summary>
        /// Scrolls the line to the top, the middle or the bottom of the text area.
        /// </summary>
        internal void ScrollToLine(int line, TextViewVerticalAnchorPlacement placement)
        {
            int height = TextArea.Height - TextTop;
            int offset = placement == TextViewVerticalAnchorPlacement.Center ? (height - LineHeight) / 2 : placement == TextViewVerticalAnchorPlacement.Bottom ? height - LineHeight : 0;
            ScrollTo(_scrollX, line * LineHeight - offset);
        }

        internal void ScrollToDocumentEnd() => ScrollTo(_scrollX, _contentSize.Height);

        internal void ScrollToCaret()
        {
            Point caret = PointAt(_view.Selection.CaretOffset) + new Size(_scrollX, _scrollY);
            Rectangle area = TextArea;
            ScrollTo(Math.Min(Math.Max(_scrollX, caret.X + TextLeft - area.Width), caret.X - TextLeft), Math.Min(Math.Max(_scrollY, caret.Y + LineHeight + TextTop - area.Height), caret.Y - TextTop));
        }

        internal void OnSelectionChanged()
        {
            Session?.Update();
            Invalidate(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e);
            base.OnPaint(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Escape:
                    return true;
                case Keys.Enter:
                    return _isMultiLine || Session != null;
                case Keys.Tab:
                    return AcceptsTab || Session != null;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            _keyHandled = false;
            base.OnKeyDown(e);
            if (e.Handled || !(Session != null && Session.HandleKey(e.KeyCode)) && !HandleKey(e))
                return;
            _keyHandled = e.Handled = e.SuppressKeyPress = true;
            ScrollToCaret();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            bool keyHandled = _keyHandled;
            _keyHandled = false;
            if (e.Handled || keyHandled || (ModifierKeys & (Keys.Control | Keys.Alt)) == Keys.Control)
                return;
            string text = e.KeyChar == '\r' ? (_isMultiLine ? "\n" : null) : e.KeyChar == '\t' ? (AcceptsTab ? "\t" : null) : char.IsControl(e.KeyChar) ? null : e.KeyChar.ToString();
            if (text == null)
                return;
            _view.Type(text);
            e.Handled = true;
            ScrollToCaret();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            _keyHandled = false;
            base.OnKeyUp(e);
        }

        /// <summary>
        /// A left click moves the caret to the point, in the margins to the start of the line, before
        /// MouseDown is raised.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                int offset = OffsetAt(e.Location);
                _view.Selection.Select((ModifierKeys & Keys.Shift) != 0 ? _view.Selection.AnchorOffset : offset, offset);
                _selecting = true;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_selecting || (e.Button & MouseButtons.Left) == 0)
                return;
            _view.Selection.Select(_view.Selection.AnchorOffset, OffsetAt(e.Location));
            ScrollToCaret();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _selecting = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_isMultiLine)
                ScrollTo(_scrollX, _scrollY - e.Delta / 120 * 3 * LineHeight);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
            if (Session != null && IsHandleCreated)
            {
                BeginInvoke((Action)(() =>
                {
                    if (!Focused && Session != null && !Session.PopupContainsFocus)
                        Session.Close();
                }));
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            _charWidth = 0;
            UpdateScrollBars();
            base.OnFontChanged(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Session?.Close();
            base.Dispose(disposing);
        }

        private bool HandleKey(KeyEventArgs e)
        {
            TextSnapshot snapshot = Snapshot;
            EditorViewSelection selection = _view.Selection;
            int caret = selection.CaretOffset;
            int page = Math.Max(1, TextArea.Height / LineHeight);
            switch (e.KeyCode)
            {
                case Keys.Left:
                    MoveCaret(caret - 1, e.Shift);
                    break;
                case Keys.Right:
                    MoveCaret(caret + 1, e.Shift);
                    break;
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    int lines = e.KeyCode == Keys.Up ? -1 : e.KeyCode == Keys.Down ? 1 : e.KeyCode == Keys.PageUp ? -page : page;
                    int line = Math.Max(0, Math.Min(snapshot.LineCount - 1, snapshot.LineOf(caret) + lines));
                    MoveCaret(snapshot.OffsetAt(line, snapshot.ColumnOf(caret)), e.Shift);
                    break;
                case Keys.Home:
                    MoveCaret(e.Control ? 0 : snapshot.LineStart(snapshot.LineOf(caret)), e.Shift);
                    break;
                case Keys.End:
                    MoveCaret(e.Control ? snapshot.Length : snapshot.LineEnd(snapshot.LineOf(caret)), e.Shift);
                    break;
                case Keys.Back:
                    _view.Delete(true);
                    break;
                case Keys.Delete:
                    _view.Delete(false);
                    break;
                case Keys.A when e.Control:
                    selection.Select(0, snapshot.Length);
                    break;
                case Keys.C when e.Control:
                    _view.CopyToClipboard();
                    break;
                case Keys.X when e.Control:
                    _view.CutToClipboard();
                    break;
                case Keys.V when e.Control:
                    _view.PasteFromClipboard();
                    break;
                case Keys.Z when e.Control:
                    _document.UndoHistory.Undo();
                    break;
                case Keys.Y when e.Control:
                    _document.UndoHistory.Redo();
                    break;
                case Keys.Space when e.Control:
                    _document.Language.GetService<ICompletionProvider>()?.RequestSession(_view, true);
                    break;
                default:
                    return false;
            }
            return true;
        }

        private void MoveCaret(int offset, bool extend)
        {
            _view.Selection.Select(extend ? _view.Selection.AnchorOffset : offset, offset);
        }

        private void OnDocumentTextChanging(object sender, EditorSnapshotChangingEventArgs e)
        {
            DocumentTextChanging?.Invoke(this, e);
            foreach (IEditorDocumentTextChangeEventSink sink in _document.Language.GetServices<IEditorDocumentTextChangeEventSink>())
                sink.NotifyDocumentTextChanging(this, e);
        }

        private void OnDocumentTextChanged(object sender, EditorSnapshotChangedEventArgs e)
        {
            if (e.SelectInserted)
                _view.Selection.Select(e.Offset, e.Offset + e.InsertedLength);
            else
                _view.Selection.Select(e.Adjust(_view.Selection.AnchorOffset), e.Adjust(_view.Selection.CaretOffset));
            UpdateScrollBars();
            DocumentTextChanged?.Invoke(this, e);
            foreach (IEditorDocumentTextChangeEventSink sink in _document.Language.GetServices<IEditorDocumentTextChangeEventSink>())
                sink.NotifyDocumentTextChanged(this, e);
            OnTextChanged(EventArgs.Empty);
        }

        private void OnDocumentLanguageChanged(object sender, EditorDocumentLanguageChangedEventArgs e)
        {
            DocumentLanguageChanged?.Invoke(this, e);
            Invalidate(true);
        }

        private void OnDocumentIsModifiedChanged(object sender, EventArgs e) => DocumentIsModifiedChanged?.Invoke(this, e);

        private void OnIndicatorsChanged(object sender, EventArgs e) => Invalidate(true);

        /// <summary>
        /// The colour of each character: the foreground of the style of its token's classification
        /// type, else the plain text colour; then the colours of the indicators over it. The
        /// backgrounds are the indicators' and the highlighted search matches'.
        /// </summary>
        private Color[] Classify(TextSnapshot snapshot, Color foreground, out Color[] backgrounds)
        {
            backgrounds = new Color[snapshot.Length];
            EditorSearchOptions search = _view.HighlightedResultSearchOptions;
            if (IsSearchResultHighlightingEnabled && !string.IsNullOrEmpty(search?.FindText))
            {
                Color highlight = StyleColor("FindMatchHighlight", false, Color.FromArgb(255, 214, 150));
                foreach (System.Text.RegularExpressions.Match match in _view.Searcher.Matches(search))
                {
                    for (int i = match.Index; i < match.Index + match.Length; i++)
                        backgrounds[i] = highlight;
                }
            }
            Color[] colors = Enumerable.Repeat(foreground, snapshot.Length).ToArray();
            foreach (ICodeDocumentTaggerProvider provider in _document.Language.GetServices<ICodeDocumentTaggerProvider>())
            {
                ITagger<ITokenTag> tagger = provider.GetTagger<ITokenTag>(_document);
                if (tagger == null)
                    continue;
                foreach (TagSnapshotRange<ITokenTag> tag in tagger.GetTags(new TextSnapshotRange(snapshot, new TextRange(0, snapshot.Length))))
                {
                    Color color = _highlightingStyleRegistry[tag.Tag.ClassificationType]?.Foreground ?? Color.Empty;
                    for (int i = tag.SnapshotRange.TextRange.StartOffset; i < tag.SnapshotRange.TextRange.EndOffset && !color.IsEmpty; i++)
                        colors[i] = color;
                }
            }
            foreach (TagVersionRange<IndicatorClassificationTagBase> indicator in _document.IndicatorManager.ClassifyingRanges())
            {
                IHighlightingStyle style = _highlightingStyleRegistry[indicator.Tag.ClassificationType];
                Color color = style == null || style.Foreground.IsEmpty ? indicator.Tag.DefaultForeground : style.Foreground;
                Color back = style == null || style.Background.IsEmpty ? indicator.Tag.DefaultBackground : style.Background;
                TextRange range = indicator.VersionRange.Translate(snapshot).TextRange;
                for (int i = range.StartOffset; i < range.EndOffset; i++)
                {
                    colors[i] = color.IsEmpty ? colors[i] : color;
                    backgrounds[i] = back.IsEmpty ? backgrounds[i] : back;
                }
            }
            return colors;
        }

        internal Color StyleColor(string key, bool foreground, Color defaultColor)
        {
            IHighlightingStyle style = _highlightingStyleRegistry[_highlightingStyleRegistry.ClassificationTypes.FirstOrDefault(type => type.Key == key)];
            Color color = style == null ? Color.Empty : foreground ? style.Foreground : style.Background;
            return color.IsEmpty ? defaultColor : color;
        }

        internal Point PointAt(int offset)
        {
            TextSnapshot snapshot = Snapshot;
            return new Point(TextLeft + (int)(snapshot.ColumnOf(offset) * CharWidth) - _scrollX, TextTop + snapshot.LineOf(offset) * LineHeight - _scrollY);
        }

        internal int OffsetAt(Point point)
        {
            TextSnapshot snapshot = Snapshot;
            int line = Math.Max(0, Math.Min(snapshot.LineCount - 1, (point.Y + _scrollY - TextTop) / LineHeight));
            return snapshot.OffsetAt(line, (point.X + _scrollX - TextLeft) / CharWidth);
        }

        internal void AddMargins(IEnumerable<IEditorViewMargin> margins)
        {
            foreach (EditorViewMarginBase margin in margins)
            {
                _margins.Add(margin);
                Controls.Add(margin);
            }
            UpdateScrollBars();
        }

        internal void OnMarginMouseDown(MouseEventArgs e) => OnMouseDown(e);

        internal void OnMarginMouseMove(MouseEventArgs e) => OnMouseMove(e);

        internal void OnMarginMouseUp(MouseEventArgs e) => OnMouseUp(e);

        /// <summary>
        /// Places the visible margins: those on top one under the other across the editor, those
        /// on the left side by side below them.
        /// </summary>
        private void LayoutMargins()
        {
            int width = ClientSize.Width - (_showsVerticalBar ? _verticalBar.Width : 0);
            int height = ClientSize.Height - (_showsHorizontalBar ? _horizontalBar.Height : 0);
            _marginsTop = 0;
            _marginsLeft = 0;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                foreach (EditorViewMarginBase margin in _margins)
                {
                    margin.Visible = margin.Visibility == Visibility.Visible;
                    if (!margin.Visible)
                        continue;
                    Size size = margin.Measure(graphics, new Size(width, height));
                    if (margin.Placement == EditorViewMarginPlacement.Top)
                    {
                        margin.Bounds = new Rectangle(0, _marginsTop, width, size.Height);
                        _marginsTop += size.Height;
                    }
                }
                foreach (EditorViewMarginBase margin in _margins.Where(m => m.Visible && m.Placement == EditorViewMarginPlacement.Left))
                {
                    margin.Bounds = new Rectangle(_marginsLeft, _marginsTop, margin.Measure(graphics, new Size(width, height)).Width, Math.Max(0, height - _marginsTop));
                    _marginsLeft += margin.Width;
                }
            }
        }

        private void UpdateScrollBars()
        {
            if (_document == null)
                return;
            LayoutMargins();
            TextSnapshot snapshot = Snapshot;
            _contentSize = new Size(TextLeft * 2 + (int)Math.Ceiling(snapshot.MaxColumns * CharWidth), TextTop * 2 + snapshot.LineCount * LineHeight);
            _showsVerticalBar = _isMultiLine && ShowsBar(_verticalScrollBarVisibility, _contentSize.Height > ClientSize.Height);
            _showsHorizontalBar = _isMultiLine && ShowsBar(_horizontalScrollBarVisibility, _contentSize.Width > TextArea.Width);
            _verticalBar.Visible = _showsVerticalBar;
            _horizontalBar.Visible = _showsHorizontalBar;
            Rectangle area = TextArea;
            SetBar(_verticalBar, _contentSize.Height, area.Height, LineHeight);
            SetBar(_horizontalBar, _contentSize.Width, area.Width, (int)CharWidth);
            ScrollTo(_scrollX, _scrollY);
        }

        private void ScrollTo(int x, int y)
        {
            Rectangle area = TextArea;
            _scrollX = Math.Max(0, Math.Min(x, _contentSize.Width - area.Width));
            _scrollY = Math.Max(0, Math.Min(y, _contentSize.Height - area.Height));
            _horizontalBar.Value = Math.Min(_scrollX, _horizontalBar.Maximum);
            _verticalBar.Value = Math.Min(_scrollY, _verticalBar.Maximum);
            Invalidate(true);
        }

        private static bool ShowsBar(ScrollBarVisibility visibility, bool needed) => visibility == ScrollBarVisibility.Visible || visibility == ScrollBarVisibility.Auto && needed;

        private static void SetBar(System.Windows.Forms.ScrollBar bar, int content, int area, int step)
        {
            bar.Maximum = Math.Max(0, content - 1);
            bar.LargeChange = Math.Max(1, area);
            bar.SmallChange = Math.Max(1, step);
        }
    }
}
