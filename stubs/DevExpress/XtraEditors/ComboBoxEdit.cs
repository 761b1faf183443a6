// Stand-in for DevExpress.XtraEditors.ComboBoxEdit: a WinForms ComboBox whose items and settings
// are reached through Properties. EditValue selects the item equal to it, else becomes the text.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            get { return SelectedItem ?? Text; }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                if (index >= 0)
                    SelectedIndex = index;
                else
                    Text = value?.ToString() ?? string.Empty;
            }
        }
    }
}
