// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem, an editor's settings object:
// begin and end of initialisation only, which here defer nothing.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
