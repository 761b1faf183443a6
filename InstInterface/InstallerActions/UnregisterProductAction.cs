using Microsoft.Win32;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Removes the registration of the updated product, or of this one when none is given.
    /// </summary>
    public class UnregisterProductAction : InstallerAction
    {
        public ProductDescription Updated { get; set; }

        public override bool Do()
        {
            ProductDescription product = Updated ?? Instruction.ProductDescription;
            Registry.CurrentUser.DeleteSubKeyTree(product.RegistryPath, false);
            Registry.CurrentUser.DeleteSubKeyTree(CreateUninstallerAction.UninstallKey(product), false);
            return true;
        }
    }
}
