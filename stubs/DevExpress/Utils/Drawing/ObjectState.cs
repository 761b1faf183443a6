// Stand-in for DevExpress.Utils.Drawing.ObjectState: the state a control part is drawn in.
namespace DevExpress.Utils.Drawing
{
    public enum ObjectState
    {
        Normal,
        Disabled
    }
}
