// Stand-in for DevExpress.XtraBars.BarItemLinkCollection: the links of a bar or menu, in order.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item, bool beginGroup = false)
        {
            BarItemLink link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            BarItemLink link = new BarItemLink(item, false);
            Insert(index, link);
            return link;
        }
    }
}
