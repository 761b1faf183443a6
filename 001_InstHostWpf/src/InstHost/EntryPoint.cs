using System;
using System.Windows;
using InstHostWpf;
using InstHostWpf.Forms;

namespace InstHost
{
    /// <summary>
    /// Start of the installer: reads the switches of the command line and shows the installation
    /// window.
    /// </summary>
    public static class EntryPoint
    {
        /// <summary>
        /// Trace the user area's requests (/trace).
        /// </summary>
        public static bool NeedTraceRequests;

        /// <summary>
        /// Take the instruction from the assemblies beside the program (/ext), as the uninstaller
        /// in the product folder does.
        /// </summary>
        public static bool ExtInstallInstruction;

        [STAThread]
        public static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                string[] parts = arg.TrimStart('/', '-').Split(new[] { '=' }, 2);
                string value = parts.Length > 1 ? parts[1] : string.Empty;
                switch (parts[0].ToLowerInvariant())
                {
                    case "uninstall":
                        AppSettings.Instance.Uninstall = true;
                        break;
                    case "ext":
                        ExtInstallInstruction = true;
                        break;
                    case "trace":
                        NeedTraceRequests = true;
                        break;
                    case "silent":
                        SilentInstallerService.IsSilentMode = true;
                        break;
                    case "hidden":
                        SilentInstallerService.IsHiddenWindow = true;
                        break;
                    case "acceptlicense":
                        SilentInstallerService.AcceptLicense = true;
                        break;
                    case "activatehardware":
                        SilentInstallerService.ActivateHardware = true;
                        break;
                    case "update":
                        SilentInstallerService.SilentInstallationType = SilentInstallationType.UpdateByVersion;
                        break;
                    case "path":
                        SilentInstallerService.InputInstallPath = value;
                        break;
                    case "login":
                        SilentInstallerService.InputLogin = value;
                        break;
                    case "password":
                        SilentInstallerService.InputPassword = value;
                        break;
                    case "saleid":
                        SilentInstallerService.SaleID = value;
                        break;
                }
            }
            new Application().Run(new InstallationWindow());
        }
    }
}
