// Stand-in for DevExpress.XtraEditors.Controls.ComboBoxItemCollection: the items of a
// ComboBoxEdit, which are its combo box's items.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox.ObjectCollection _items;

        public ComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            _items = items;
        }

        public int Count => _items.Count;

        public int Add(object item) => _items.Add(item);

        public void AddRange(object[] items) => _items.AddRange(items);

        public void Insert(int index, object item) => _items.Insert(index, item);

        public void Remove(object item) => _items.Remove(item);

        public void RemoveAt(int index) => _items.RemoveAt(index);

        public void Clear() => _items.Clear();

        public bool Contains(object item) => _items.Contains(item);

        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }
}
