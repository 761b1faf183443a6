using Microsoft.Win32;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Registers the product under its HKCU key with its folder and build.
    /// </summary>
    public class RegisterProductAction : InstallerAction
    {
        public override bool Do()
        {
            ProductDescription product = Instruction.ProductDescription;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(product.RegistryPath))
            {
                key.SetValue("InstallDir", Instruction.InstallProductPath);
                key.SetValue("BuildId", product.BuildId);
                key.SetValue("BuildDate", product.BuildDate.ToBinary(), RegistryValueKind.QWord);
            }
            return true;
        }

        public override void Rollback()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Instruction.ProductDescription.RegistryPath, false);
        }
    }
}
