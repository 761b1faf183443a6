// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles: the border drawn around an editor or
// view.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }
}
