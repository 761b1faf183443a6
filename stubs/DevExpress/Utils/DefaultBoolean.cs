// Stand-in for DevExpress.Utils.DefaultBoolean: a setting that is on, off or left to its owner.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
