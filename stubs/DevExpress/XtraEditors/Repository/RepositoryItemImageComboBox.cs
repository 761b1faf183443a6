// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox, the settings of an
// image combo box: in a grid column a value is shown as its item's image and description.
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();

        public object SmallImages { get; set; }
    }
}
