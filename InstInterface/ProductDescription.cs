using System;
using System.Drawing;

namespace InstInterface
{
    /// <summary>
    /// Describes one product version: the instruction's own product, or an installed one read from
    /// the registry.
    /// </summary>
    public class ProductDescription
    {
        private string registryPath;

        public string Manufacturer { get; set; }

        public string Name { get; set; }

        public string TypeID { get; set; }

        public string BuildId { get; set; }

        public DateTime BuildDate { get; set; }

        public string Version { get; set; }

        public string Locale { get; set; }

        public ProductTypeEnum ProductType { get; set; }

        public string InstallDir { get; set; }

        public bool OldInstallStyle { get; set; }

        public string UninstallIconName { get; set; }

        public string HelpLink { get; set; }

        public string URLInfoAbout { get; set; }

        public string URLUpdateInfo { get; set; }

        /// <summary>
        /// Size of the installed product in megabytes.
        /// </summary>
        public long ProductSize { get; set; }

        public Image Icon { get; set; }

        /// <summary>
        /// HKCU key of the registered product, SOFTWARE\Manufacturer\Locale\Name\Version unless
        /// set.
        /// </summary>
        public string RegistryPath
        {
            get
            {
                return registryPath ?? string.Format(@"SOFTWARE\{0}\{1}\{2}\{3}", Manufacturer, Locale, Name, Version);
            }
            set
            {
                registryPath = value;
            }
        }
    }
}
