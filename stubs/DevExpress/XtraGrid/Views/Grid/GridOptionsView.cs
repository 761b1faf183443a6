// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsView: what a GridView shows. The group
// panel, indicator and auto filter row are not drawn by the stand-in: their settings are kept.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }

        public bool RowAutoHeight { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;

        public bool ShowGroupPanel { get; set; } = true;

        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;

        public bool ShowIndicator { get; set; } = true;

        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
    }
}
