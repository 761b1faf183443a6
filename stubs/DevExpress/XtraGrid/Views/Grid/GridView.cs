// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView: a table of its GridControl's rows (the
// objects of DataSource, read again by RefreshData), one cell a visible column, filtered by
// ActiveFilterString. Rows are selected with the mouse (Ctrl and Shift when MultiSelect),
// scrolled by TopRowIndex and drawn through the RowStyle, CustomDrawCell and CalcRowHeight
// events; cells are not edited and columns not sorted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        private const int CellPadding = 3;
        private static readonly Color EvenRowColor = Color.FromArgb(246, 247, 250);
        private static readonly Color LineColor = Color.FromArgb(225, 228, 233);

        private List<object> _rows = new List<object>();
        private readonly HashSet<object> _selected = new HashSet<object>();
        private readonly Dictionary<object, int> _heights = new Dictionary<object, int>();
        private BorderStyles _borderStyle;
        private int _topRowIndex;
        private int _anchorRowHandle = -1;
        private int _updateCount;
        private RepositoryItem _hoveredEdit;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event EventHandler<RowHeightEventArgs> CalcRowHeight;

        public event EventHandler ColumnFilterChanged;

        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawCell;

        public event EventHandler DoubleClick;

        public event MouseEventHandler MouseDown;

        public event EventHandler<PopupMenuShowingEventArgs> PopupMenuShowing;

        public event EventHandler<RowStyleEventArgs> RowStyle;

        public GridColumnCollection Columns { get; }

        public object Images { get; set; }

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                LayoutChanged();
            }
        }

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public ViewFilter ActiveFilter { get; } = new ViewFilter();

        /// <summary>
        /// The filter in the criteria language; setting it parses it (throwing on text it cannot
        /// read), filters the rows and raises ColumnFilterChanged when it changed.
        /// </summary>
        public string ActiveFilterString
        {
            get { return ActiveFilter.Criteria?.ToString() ?? string.Empty; }
            set
            {
                CriteriaOperator criteria = CriteriaOperator.Parse(value);
                string old = ActiveFilterString;
                ActiveFilter.Criteria = criteria;
                RefreshData();
                if (ActiveFilterString != old)
                    ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string FindFilterText { get; set; } = string.Empty;

        public int DataRowCount => _rows.Count;

        public int RowCount => _rows.Count;

        /// <summary>
        /// The first row shown, kept between 0 and the row from which the last rows fill the view.
        /// </summary>
        public int TopRowIndex
        {
            get { return _topRowIndex; }
            set
            {
                _topRowIndex = Math.Max(0, Math.Min(value, MaxTopRowIndex()));
                Invalidate();
            }
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
                _updateCount--;
            Invalidate();
        }

        public void RefreshData()
        {
            List<object> rows = (GridControl?.DataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            CriteriaOperator criteria = ActiveFilter.Criteria;
            if (criteria != null)
                rows = rows.Where(row => true.Equals(criteria.Evaluate(field => GetValue(row, field)))).ToList();
            _rows = rows;
            _selected.IntersectWith(rows);
            LayoutChanged();
            _topRowIndex = Math.Min(_topRowIndex, MaxTopRowIndex());
        }

        public void ClearSelection()
        {
            _selected.Clear();
            Invalidate();
        }

        public void SelectRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= _rows.Count)
                return;
            _selected.Add(_rows[rowHandle]);
            Invalidate();
        }

        public object GetRow(int rowHandle)
        {
            List<object> rows = _rows;
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public int[] GetSelectedRows()
        {
            List<object> rows = _rows;
            return Enumerable.Range(0, rows.Count).Where(handle => _selected.Contains(rows[handle])).ToArray();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            Rectangle bounds = RowsBounds;
            if (!bounds.Contains(point))
                return new GridHitInfo(int.MinValue);
            List<object> rows = _rows;
            List<(GridColumn Column, int Left, int Width)> layout = GetColumnLayout();
            int y = bounds.Top;
            for (int handle = _topRowIndex; handle < rows.Count && y < bounds.Bottom; handle++)
            {
                y += GetRowHeight(handle, rows[handle], layout);
                if (point.Y < y)
                    return new GridHitInfo(handle);
            }
            return new GridHitInfo(int.MinValue);
        }

        internal void LayoutChanged()
        {
            lock (_heights)
                _heights.Clear();
            Invalidate();
        }

        internal void ScrollTo(int topRowIndex)
        {
            TopRowIndex = topRowIndex;
        }

        internal int CalcBestWidth(GridColumn column)
        {
            Font font = GridControl?.Font ?? Control.DefaultFont;
            int width = TextRenderer.MeasureText(column.Caption, font).Width;
            foreach (object row in _rows.Take(1000))
                width = Math.Max(width, TextRenderer.MeasureText(GetDisplayText(row, column, out _), font).Width);
            return Clamp(column, width + 3 * CellPadding);
        }

        internal void OnMouseDown(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InRow)
            {
                object row = _rows[hit.RowHandle];
                if (e.Button == MouseButtons.Left && OptionsSelection.MultiSelect && Control.ModifierKeys == Keys.Control)
                {
                    if (!_selected.Remove(row))
                        _selected.Add(row);
                }
                else if (e.Button == MouseButtons.Left && OptionsSelection.MultiSelect && Control.ModifierKeys == Keys.Shift && _anchorRowHandle >= 0)
                {
                    _selected.Clear();
                    for (int handle = Math.Min(_anchorRowHandle, hit.RowHandle); handle <= Math.Max(_anchorRowHandle, hit.RowHandle) && handle < _rows.Count; handle++)
                        _selected.Add(_rows[handle]);
                }
                else if (e.Button == MouseButtons.Left || !_selected.Contains(row))
                {
                    _selected.Clear();
                    _selected.Add(row);
                }
                if (Control.ModifierKeys != Keys.Shift)
                    _anchorRowHandle = hit.RowHandle;
                Invalidate();
                if (e.Button == MouseButtons.Right)
                    PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(hit));
            }
            MouseDown?.Invoke(this, e);
        }

        internal void OnMouseMove(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            RepositoryItem edit = null;
            if (hit.InRow)
                edit = GetColumnLayout().FirstOrDefault(cell => e.X >= cell.Left && e.X < cell.Left + cell.Width).Column?.ColumnEdit;
            if (edit != null && edit != _hoveredEdit)
                edit.RaiseMouseEnter(this);
            _hoveredEdit = edit;
        }

        internal void OnDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        internal void Draw(Graphics graphics)
        {
            if (_updateCount > 0 || GridControl == null)
                return;
            SyncScrollBar();
            Rectangle bounds = ViewBounds;
            List<(GridColumn Column, int Left, int Width)> layout = GetColumnLayout();
            Font font = GridControl.Font;
            if (OptionsView.ShowColumnHeaders)
            {
                Rectangle header = new Rectangle(bounds.Left, bounds.Top, bounds.Width, HeaderHeight);
                graphics.FillRectangle(SystemBrushes.Control, header);
                foreach ((GridColumn column, int left, int width) in layout)
                {
                    TextRenderer.DrawText(graphics, column.Caption, column.AppearanceHeader.Font ?? font, new Rectangle(left + CellPadding, header.Top, width - 2 * CellPadding, header.Height), SystemColors.ControlText,
                        column.AppearanceHeader.TextOptions.GetFlags() | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                    graphics.DrawLine(SystemPens.ControlDark, left + width - 1, header.Top + 3, left + width - 1, header.Bottom - 4);
                }
                graphics.DrawLine(SystemPens.ControlDark, header.Left, header.Bottom - 1, header.Right, header.Bottom - 1);
            }
            Rectangle rowsBounds = RowsBounds;
            graphics.SetClip(rowsBounds);
            List<object> rows = _rows;
            int y = rowsBounds.Top;
            for (int handle = _topRowIndex; handle < rows.Count && y < rowsBounds.Bottom; handle++)
            {
                object row = rows[handle];
                int height = GetRowHeight(handle, row, layout);
                bool selected = _selected.Contains(row);
                AppearanceObject rowAppearance = new AppearanceObject
                {
                    BackColor = selected ? SystemColors.Highlight : OptionsView.EnableAppearanceEvenRow && handle % 2 == 1 ? EvenRowColor : GridControl.BackColor,
                    ForeColor = selected ? SystemColors.HighlightText : GridControl.ForeColor
                };
                RowStyle?.Invoke(this, new RowStyleEventArgs(handle, rowAppearance));
                foreach ((GridColumn column, int left, int width) in layout)
                    DrawCell(graphics, new Rectangle(left, y, width, height), rowAppearance, handle, row, column, font);
                if (OptionsView.ShowHorizontalLines != DefaultBoolean.False)
                    using (Pen pen = new Pen(LineColor))
                        graphics.DrawLine(pen, rowsBounds.Left, y + height - 1, rowsBounds.Right, y + height - 1);
                y += height;
            }
            graphics.ResetClip();
            if (_borderStyle != BorderStyles.NoBorder)
                graphics.DrawRectangle(SystemPens.ControlDark, new Rectangle(0, 0, GridControl.ClientSize.Width - 1, GridControl.ClientSize.Height - 1));
        }

        private void DrawCell(Graphics graphics, Rectangle bounds, AppearanceObject rowAppearance, int handle, object row, GridColumn column, Font font)
        {
            AppearanceObject appearance = new AppearanceObject { BackColor = rowAppearance.BackColor, ForeColor = rowAppearance.ForeColor, Font = font };
            bool wrap = OptionsView.RowAutoHeight && column.ColumnEdit is RepositoryItemMemoEdit;
            appearance.TextOptions.WordWrap = wrap ? WordWrap.Wrap : WordWrap.NoWrap;
            appearance.TextOptions.VAlignment = wrap ? VertAlignment.Top : VertAlignment.Center;
            string text = GetDisplayText(row, column, out ImageComboBoxItem item);
            RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(graphics, bounds, appearance, handle, column, text);
            CustomDrawCell?.Invoke(this, e);
            if (e.Handled)
                return;
            using (SolidBrush brush = new SolidBrush(appearance.BackColor))
                graphics.FillRectangle(brush, bounds);
            Rectangle textBounds = Rectangle.Inflate(bounds, -CellPadding, 0);
            ImageCollection images = (column.ColumnEdit as RepositoryItemImageComboBox)?.SmallImages as ImageCollection;
            if (item != null && images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
            {
                using (Image image = images.Images[item.ImageIndex])
                    graphics.DrawImage(image, string.IsNullOrEmpty(e.DisplayText) ? bounds.Left + (bounds.Width - image.Width) / 2 : textBounds.Left, bounds.Top + (bounds.Height - image.Height) / 2);
                textBounds = Rectangle.FromLTRB(textBounds.Left + images.ImageSize.Width + CellPadding, textBounds.Top, textBounds.Right, textBounds.Bottom);
            }
            if (OptionsView.ShowVerticalLines != DefaultBoolean.False)
                using (Pen pen = new Pen(LineColor))
                    graphics.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
            TextRenderer.DrawText(graphics, e.DisplayText, appearance.Font, textBounds, appearance.ForeColor, appearance.TextOptions.GetFlags() | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private string GetDisplayText(object row, GridColumn column, out ImageComboBoxItem item)
        {
            object value = GetValue(row, column.FieldName);
            item = (column.ColumnEdit as RepositoryItemImageComboBox)?.Items.FirstOrDefault(candidate => Equals(candidate.Value, value));
            return item != null ? item.Description : column.DisplayFormat.GetDisplayText(value);
        }

        private static object GetValue(object row, string field)
        {
            return string.IsNullOrEmpty(field) ? null : row.GetType().GetProperty(field)?.GetValue(row);
        }

        private int GetRowHeight(int handle, object row, List<(GridColumn Column, int Left, int Width)> layout)
        {
            lock (_heights)
            {
                if (_heights.TryGetValue(row, out int known))
                    return known;
            }
            Font font = GridControl?.Font ?? Control.DefaultFont;
            int height = font.Height + 2 * CellPadding;
            if (OptionsView.RowAutoHeight)
            {
                foreach ((GridColumn column, int left, int width) in layout.Where(cell => cell.Column.ColumnEdit is RepositoryItemMemoEdit))
                    height = Math.Max(height, TextRenderer.MeasureText(GetDisplayText(row, column, out _), font, new Size(Math.Max(1, width - 2 * CellPadding), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix).Height + 2 * CellPadding);
            }
            RowHeightEventArgs e = new RowHeightEventArgs(handle, height);
            CalcRowHeight?.Invoke(this, e);
            lock (_heights)
                _heights[row] = e.RowHeight;
            return e.RowHeight;
        }

        private int MaxTopRowIndex()
        {
            List<object> rows = _rows;
            List<(GridColumn Column, int Left, int Width)> layout = GetColumnLayout();
            int available = RowsBounds.Height;
            int used = 0;
            for (int handle = rows.Count - 1; handle >= 0; handle--)
            {
                used += GetRowHeight(handle, rows[handle], layout);
                if (used > available)
                    return Math.Min(handle + 1, rows.Count - 1);
            }
            return 0;
        }

        private void SyncScrollBar()
        {
            VScrollBar scrollBar = GridControl.ScrollBar;
            int maxTop = MaxTopRowIndex();
            if (scrollBar.Visible != maxTop > 0)
            {
                scrollBar.Visible = maxTop > 0;
                lock (_heights)
                    _heights.Clear();
                maxTop = MaxTopRowIndex();
            }
            _topRowIndex = Math.Min(_topRowIndex, maxTop);
            if (!scrollBar.Visible)
                return;
            scrollBar.LargeChange = Math.Max(1, _rows.Count - maxTop);
            scrollBar.Maximum = maxTop + scrollBar.LargeChange - 1;
            scrollBar.Value = _topRowIndex;
        }

        private List<(GridColumn Column, int Left, int Width)> GetColumnLayout()
        {
            List<GridColumn> columns = Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex).ToList();
            Rectangle bounds = ViewBounds;
            int total = columns.Sum(column => column.Width);
            List<int> widths = columns.Select(column => Clamp(column, total > 0 ? column.Width * bounds.Width / total : 0)).ToList();
            int rest = bounds.Width - widths.Sum();
            for (int index = widths.Count - 1; index >= 0 && rest != 0; index--)
            {
                int width = Clamp(columns[index], widths[index] + rest);
                rest -= width - widths[index];
                widths[index] = width;
            }
            List<(GridColumn Column, int Left, int Width)> layout = new List<(GridColumn Column, int Left, int Width)>();
            int left = bounds.Left;
            for (int index = 0; index < columns.Count; index++)
            {
                layout.Add((columns[index], left, widths[index]));
                left += widths[index];
            }
            return layout;
        }

        private static int Clamp(GridColumn column, int width)
        {
            return Math.Max(column.MinWidth, column.MaxWidth > 0 ? Math.Min(width, column.MaxWidth) : width);
        }

        private int HeaderHeight => (GridControl?.Font ?? Control.DefaultFont).Height + 8;

        private Rectangle ViewBounds
        {
            get
            {
                if (GridControl == null)
                    return Rectangle.Empty;
                int border = _borderStyle == BorderStyles.NoBorder ? 0 : 1;
                int scrollBar = GridControl.ScrollBar.Visible ? GridControl.ScrollBar.Width : 0;
                return new Rectangle(border, border, Math.Max(0, GridControl.ClientSize.Width - scrollBar - 2 * border), Math.Max(0, GridControl.ClientSize.Height - 2 * border));
            }
        }

        private Rectangle RowsBounds
        {
            get
            {
                Rectangle bounds = ViewBounds;
                int header = OptionsView.ShowColumnHeaders ? HeaderHeight : 0;
                return new Rectangle(bounds.Left, bounds.Top + header, bounds.Width, Math.Max(0, bounds.Height - header));
            }
        }

        private void Invalidate()
        {
            if (_updateCount == 0)
                GridControl?.Invalidate();
        }
    }
}
