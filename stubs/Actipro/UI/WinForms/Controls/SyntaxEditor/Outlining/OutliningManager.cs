// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.IOutliningManager, which
// keeps a document's collapsible regions. The stand-in editor makes no regions, so their tags
// never change, and no region is collapsed to expand.
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining
{
    public class OutliningManager
    {
        public event EventHandler<TagsChangedEventArgs> TagsChanged
        {
            add { }
            remove { }
        }

        public void EnsureExpanded(TextSnapshotOffset snapshotOffset)
        {
        }
    }
}
