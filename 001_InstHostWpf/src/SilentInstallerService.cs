using System;
using System.Collections.Generic;
using InstHostWpf.Forms;
using InstInterface;

namespace InstHostWpf
{
    /// <summary>
    /// The silent installation: its switches, set from the command line by EntryPoint, are read by
    /// each page, which then does its work without the user. An error ends the installer with
    /// exit code 1.
    /// </summary>
    public static class SilentInstallerService
    {
        public static bool IsSilentMode { get; set; }

        public static bool IsHiddenWindow { get; set; }

        public static bool AcceptLicense { get; set; }

        public static bool ActivateHardware { get; set; }

        public static bool HasError { get; private set; }

        public static string InputInstallPath { get; set; }

        public static string InputLogin { get; set; }

        public static string InputPassword { get; set; }

        public static string SaleID { get; set; }

        public static SilentInstallationType SilentInstallationType { get; set; }

        public static void ExitWithError(string message, bool isError = true)
        {
            Logger.Write(message, isError ? Logger.MessageStatus.Error : Logger.MessageStatus.Warning);
            HasError = true;
            Environment.Exit(1);
        }

        /// <summary>
        /// Chooses what a silent run does beside the installed versions (newest first): a
        /// stand-alone installation installs; an update by version updates the newest version older
        /// than the new one, and with none ends with an error.
        /// </summary>
        public static ProductDescription GetUpdatedProduct(List<ProductDescription> products, Version version, out ProductInstructionStatusEnum status, out PageName pageName)
        {
            status = ProductInstructionStatusEnum.Install;
            pageName = PageName.InstallPathPage;
            if (SilentInstallationType == SilentInstallationType.InstallStandAlone)
            {
                return null;
            }
            ProductDescription updatedProduct = products.Find(product => new Version(product.Version) < version);
            if (updatedProduct == null)
            {
                ExitWithError("No installed version older than " + version + " to update");
                return null;
            }
            status = ProductInstructionStatusEnum.Update;
            pageName = PageName.LoginPage;
            return updatedProduct;
        }
    }
}
