// Stand-in for DevExpress.XtraBars.BarItemCollection: the items of a BarManager, each told its
// manager.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarItemCollection : List<BarItem>
    {
        private readonly BarManager _manager;

        internal BarItemCollection(BarManager manager)
        {
            _manager = manager;
        }

        public new void Add(BarItem item)
        {
            item.Manager = _manager;
            base.Add(item);
        }

        public new void AddRange(IEnumerable<BarItem> items)
        {
            foreach (BarItem item in items)
                Add(item);
        }
    }
}
