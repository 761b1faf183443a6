// Stand-in for DevExpress.XtraTreeList.TreeListOptionsView: what a TreeList shows; kept as settings.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        public bool AutoCalcPreviewLineCount { get; set; }

        public bool ShowColumns { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;
    }
}
