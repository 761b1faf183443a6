// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit, the settings of a
// CheckEdit: its Caption is the check box's text.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit _owner;

        public RepositoryItemCheckEdit(CheckEdit owner)
        {
            _owner = owner;
        }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }
}
