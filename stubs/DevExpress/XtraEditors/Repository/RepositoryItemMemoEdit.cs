// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit, the settings of a
// MemoEdit: its scroll bars are the text box's. In a grid column its text wraps.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private readonly MemoEdit _owner;

        public RepositoryItemMemoEdit() : this(null)
        {
        }

        public RepositoryItemMemoEdit(MemoEdit owner) : base(owner)
        {
            _owner = owner;
        }

        public ScrollBars ScrollBars
        {
            get { return _owner.ScrollBars; }
            set { _owner.ScrollBars = value; }
        }
    }
}
