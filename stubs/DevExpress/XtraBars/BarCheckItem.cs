// Stand-in for DevExpress.XtraBars.BarCheckItem: a bar or menu command that a click checks or
// unchecks before its ItemClick; a menu stays open after it when CloseSubMenuOnClick is false.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        private bool _checked;

        public BarCheckItem()
        {
        }

        public BarCheckItem(BarManager manager)
        {
            manager.Items.Add(this);
        }

        public BarCheckItem(BarManager manager, bool check) : this(manager)
        {
            Checked = check;
        }

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        public bool CloseSubMenuOnClick { get; set; } = true;

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripButton button)
                button.Checked = _checked;
            else
                ((ToolStripMenuItem)view).Checked = _checked;
        }
    }
}
