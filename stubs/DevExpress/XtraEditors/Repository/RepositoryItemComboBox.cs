// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox, the settings of a
// ComboBoxEdit: its items are the combo box's; DisableTextEditor makes it a drop-down list, keeping
// the item its text names. The buttons, auto-completion, case-sensitive search and appearance are
// kept as settings.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBoxEdit _owner;

        public RepositoryItemComboBox(ComboBoxEdit owner)
        {
            _owner = owner;
            Items = new ComboBoxItemCollection(owner.Items);
        }

        public ComboBoxItemCollection Items { get; }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool AutoComplete { get; set; } = true;

        public bool CaseSensitiveSearch { get; set; }

        public TextEditStyles TextEditStyle
        {
            get { return _owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
            set
            {
                string text = _owner.Text;
                _owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                if (_owner.SelectedIndex < 0)
                    _owner.SelectedIndex = _owner.Items.IndexOf(text);
            }
        }
    }
}
