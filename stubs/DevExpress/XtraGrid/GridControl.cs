// Stand-in for DevExpress.XtraGrid.GridControl: a WinForms control that shows the rows of its
// DataSource (a list of objects) through its MainView, with a vertical scroll bar.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            ScrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            ScrollBar.Scroll += (sender, e) => View?.ScrollTo(e.NewValue);
            Controls.Add(ScrollBar);
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                View?.RefreshData();
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                _mainView.GridControl = this;
            }
        }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        internal VScrollBar ScrollBar { get; }

        private GridView View => _mainView as GridView;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            View?.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            View?.OnMouseDown(e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            View?.OnMouseMove(e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (View != null)
                View.TopRowIndex -= e.Delta / 40;
            base.OnMouseWheel(e);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            View?.OnDoubleClick(e);
            base.OnDoubleClick(e);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            View?.LayoutChanged();
        }
    }
}
