// Stand-in for ActiproSoftware.Text.Languages.DotNet.Reflection.Implementation.FileBasedAssemblyRepository,
// which caches reflection data in files under a folder. The stand-in reads references straight
// from their assemblies and caches nothing, so there is nothing to prune.
namespace ActiproSoftware.Text.Languages.DotNet.Reflection.Implementation
{
    public class FileBasedAssemblyRepository : IAssemblyRepository
    {
        public FileBasedAssemblyRepository(string cachePath)
        {
            CachePath = cachePath;
        }

        public string CachePath { get; }

        public void PruneCache()
        {
        }
    }
}
