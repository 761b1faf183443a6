// Stand-in for DevExpress.XtraEditors.MemoEdit: a multiline TextEdit whose scroll bars are set
// through Properties.ScrollBars.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            Properties = new RepositoryItemMemoEdit(this);
        }

        public new RepositoryItemMemoEdit Properties { get; }
    }
}
