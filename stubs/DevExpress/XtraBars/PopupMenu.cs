// Stand-in for DevExpress.XtraBars.PopupMenu, a context menu of bar items: shown as a WinForms
// ContextMenuStrip made from its links at each ShowPopup, raising Popup when it opens and CloseUp
// when it closes.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _menu;

        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler Popup;

        public event EventHandler CloseUp;

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        public object Activator { get; set; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        public void ClearLinks()
        {
            ItemLinks.Clear();
        }

        /// <summary>
        /// Shows the menu at that point of the screen; a check item whose CloseSubMenuOnClick is
        /// false leaves it open when clicked.
        /// </summary>
        public void ShowPopup(Point point)
        {
            _menu?.Dispose();
            _menu = new ContextMenuStrip();
            BarItem clicked = null;
            _menu.ItemClicked += (sender, e) => clicked = ItemLinks.Find(link => link.View == e.ClickedItem)?.Item;
            _menu.Closing += (sender, e) => e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && clicked is BarCheckItem check && !check.CloseSubMenuOnClick;
            foreach (BarItemLink link in ItemLinks)
            {
                if (link.BeginGroup)
                    _menu.Items.Add(new ToolStripSeparator());
                link.View = link.Item.CreateView(true);
                _menu.Items.Add(link.View);
            }
            _menu.Opened += (sender, e) => Popup?.Invoke(this, EventArgs.Empty);
            _menu.Closed += (sender, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            _menu.Show(point);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (LinkPersistInfo info in LinksPersistInfo)
                ItemLinks.Add(info.Item, info.BeginGroup);
            LinksPersistInfo.Clear();
        }
    }
}
