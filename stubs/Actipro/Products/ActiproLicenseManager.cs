// Stand-in for ActiproSoftware.Products.ActiproLicenseManager, which looks for the licence of the
// Actipro controls in the assemblies it is hinted at. The stand-in controls have no licence to
// find, so a hint changes nothing.
namespace ActiproSoftware.Products
{
    public static class ActiproLicenseManager
    {
        public static void AddHintAssemblyName(string assemblyName)
        {
        }
    }
}
