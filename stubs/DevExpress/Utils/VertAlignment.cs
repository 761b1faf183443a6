// Stand-in for DevExpress.Utils.VertAlignment: how text is placed down its bounds.
namespace DevExpress.Utils
{
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }
}
