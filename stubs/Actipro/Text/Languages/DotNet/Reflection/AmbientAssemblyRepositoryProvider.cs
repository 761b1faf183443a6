// Stand-in for ActiproSoftware.Text.Languages.DotNet.Reflection.AmbientAssemblyRepositoryProvider:
// the assembly repository of the process.
namespace ActiproSoftware.Text.Languages.DotNet.Reflection
{
    public static class AmbientAssemblyRepositoryProvider
    {
        public static IAssemblyRepository Repository { get; set; }
    }
}
