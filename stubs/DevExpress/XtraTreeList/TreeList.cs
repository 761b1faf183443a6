// Stand-in for DevExpress.XtraTreeList.TreeList, the tree grid: a plain WinForms control holding
// its columns and settings; it draws no nodes.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();

        public string KeyFieldName { get; set; }

        public string ParentFieldName { get; set; }

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
