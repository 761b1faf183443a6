// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit, the settings of a
// TextEdit: the character that masks its text.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextEdit _owner;

        public RepositoryItemTextEdit(TextEdit owner)
        {
            _owner = owner;
        }

        public char PasswordChar
        {
            get { return _owner.PasswordChar; }
            set { _owner.PasswordChar = value; }
        }
    }
}
