// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem, an editor's settings object:
// begin and end of initialisation only, which here defer nothing. In a grid column it tells when
// the mouse enters a cell that it edits.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        public bool AutoHeight { get; set; } = true;

        public event EventHandler MouseEnter;

        internal void RaiseMouseEnter(object sender)
        {
            MouseEnter?.Invoke(sender, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
