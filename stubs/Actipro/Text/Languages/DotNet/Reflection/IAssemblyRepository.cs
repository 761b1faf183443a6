// Stand-in for ActiproSoftware.Text.Languages.DotNet.Reflection.IAssemblyRepository: where the
// reflection data of referenced assemblies is cached.
namespace ActiproSoftware.Text.Languages.DotNet.Reflection
{
    public interface IAssemblyRepository
    {
        void PruneCache();
    }
}
