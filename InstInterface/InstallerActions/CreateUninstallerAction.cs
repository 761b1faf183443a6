using System.IO;
using Microsoft.Win32;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Puts the uninstaller and the instruction assembly into the product folder and lists the
    /// product among the user's installed programs.
    /// </summary>
    public class CreateUninstallerAction : InstallerAction
    {
        public string UninstallDllName { get; set; }

        public string UninstallResourceName { get; set; }

        internal static string UninstallKey(ProductDescription product)
        {
            return string.Format(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\{0} {1} {2} {3}", product.Manufacturer, product.Name, product.Locale, product.Version);
        }

        public override bool Do()
        {
            ProductDescription product = Instruction.ProductDescription;
            string directory = FullPath(Instruction.InstallProductPath);
            CreateDirectory(directory, true);
            string uninstaller = Path.Combine(directory, UninstallResourceName + ".exe");
            using (Stream stream = GetResourceStream(UninstallResourceName))
            using (FileStream file = File.Create(uninstaller))
            {
                stream.CopyTo(file);
            }
            AddPath(uninstaller, true);
            string instructionFile = Path.Combine(directory, UninstallDllName);
            File.Copy(Instruction.GetType().Assembly.Location, instructionFile, true);
            AddPath(instructionFile, true);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UninstallKey(product)))
            {
                key.SetValue("DisplayName", product.Name + " " + product.Locale + " " + product.Version);
                key.SetValue("DisplayVersion", product.Version);
                key.SetValue("Publisher", product.Manufacturer);
                key.SetValue("DisplayIcon", directory + (product.UninstallIconName ?? string.Empty));
                key.SetValue("UninstallString", "\"" + uninstaller + "\" /uninstall /ext");
                key.SetValue("HelpLink", product.HelpLink ?? string.Empty);
                key.SetValue("URLInfoAbout", product.URLInfoAbout ?? string.Empty);
                key.SetValue("URLUpdateInfo", product.URLUpdateInfo ?? string.Empty);
                key.SetValue("EstimatedSize", (int)(product.ProductSize * 1024), RegistryValueKind.DWord);
            }
            return true;
        }

        public override void Rollback()
        {
            base.Rollback();
            Registry.CurrentUser.DeleteSubKeyTree(UninstallKey(Instruction.ProductDescription), false);
        }
    }
}
