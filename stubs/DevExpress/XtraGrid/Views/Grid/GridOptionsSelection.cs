// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsSelection: whether several rows may be
// selected (with Ctrl and Shift).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }
}
