// Stand-in for DevExpress.Skins.ISkinProvider: whatever names the skin to use.
namespace DevExpress.Skins
{
    public interface ISkinProvider
    {
        string SkinName { get; }
    }
}
