// Stand-in for DevExpress.Utils.ResFinder: the type that locates DevExpress's own resources.
namespace DevExpress.Utils
{
    public class ResFinder
    {
    }
}
