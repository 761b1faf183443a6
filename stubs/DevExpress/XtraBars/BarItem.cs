// Stand-in for DevExpress.XtraBars.BarItem, the base of a bar or menu command: shown as a
// ToolStrip button in a bar and a menu item in a pop-up menu, each kept in step with it; a menu
// item shows the item's shortcut beside it, a bar button with CaptionGlyph its caption too.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
        private string _caption;
        private BarItemVisibility _visibility;
        private bool _enabled = true;

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                UpdateViews();
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                UpdateViews();
            }
        }

        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                UpdateViews();
            }
        }

        public BarShortcut ItemShortcut { get; set; }

        public BarItemPaintStyle PaintStyle { get; set; }

        public BarManager Manager { get; internal set; }

        /// <summary>
        /// Runs a click of the item as the user's.
        /// </summary>
        internal virtual void PerformClick()
        {
            ItemClickEventArgs e = new ItemClickEventArgs();
            ItemClick?.Invoke(this, e);
            Manager?.OnItemClick(this, e);
        }

        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Image = ImageOptions.GetImage(Manager);
            view.DisplayStyle = inMenu || view.Image == null || PaintStyle == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            view.Click += (sender, e) => PerformClick();
            _views.Add(view);
            UpdateView(view);
            return view;
        }

        protected void UpdateViews()
        {
            _views.RemoveAll(view => view.IsDisposed);
            foreach (ToolStripItem view in _views)
                UpdateView(view);
        }

        protected virtual void UpdateView(ToolStripItem view)
        {
            view.Text = view.DisplayStyle == ToolStripItemDisplayStyle.Image ? null : _caption;
            view.ToolTipText = _caption;
            view.Visible = _visibility != BarItemVisibility.Never;
            view.Enabled = _enabled;
            if (view is ToolStripMenuItem menuItem && ItemShortcut != null)
                menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(ItemShortcut.Key);
        }
    }
}
