using System;
using System.Collections.Generic;
using InstInterface;
using Microsoft.Win32;

namespace SupportLib
{
    public static class Utils
    {
        /// <summary>
        /// Hardware id the user area gives a computer it doesn't know under the sale.
        /// </summary>
        public const string UNKNOWNHARDWARE = "UNKNOWNHARDWARE";

        /// <summary>
        /// Reads the versions of a product registered under HKCU SOFTWARE\root\locale\name (those
        /// with an install folder): the given version comes out as product, the others as the
        /// list. True when the given version is registered.
        /// </summary>
        public static bool CheckProductRegistration(string root, string locale, string name, string version, out ProductDescription product, out List<ProductDescription> otherProducts)
        {
            product = null;
            otherProducts = new List<ProductDescription>();
            string productPath = string.Format(@"SOFTWARE\{0}\{1}\{2}", root, locale, name);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(productPath))
            {
                if (key == null)
                {
                    return false;
                }
                foreach (string keyVersion in key.GetSubKeyNames())
                {
                    using (RegistryKey versionKey = key.OpenSubKey(keyVersion))
                    {
                        if (versionKey?.GetValue("InstallDir") == null)
                        {
                            continue;
                        }
                        ProductDescription description = new ProductDescription()
                        {
                            Manufacturer = root,
                            Locale = locale,
                            Name = name,
                            Version = keyVersion,
                            InstallDir = versionKey.GetValue("InstallDir") as string,
                            BuildId = versionKey.GetValue("BuildId") as string,
                            BuildDate = DateTime.FromBinary(Convert.ToInt64(versionKey.GetValue("BuildDate", 0L))),
                            RegistryPath = productPath + "\\" + keyVersion
                        };
                        if (keyVersion == version)
                        {
                            product = description;
                        }
                        else
                        {
                            otherProducts.Add(description);
                        }
                    }
                }
            }
            return product != null;
        }

        public static DateTime GetLastLicenseHelperStart(string root, string locale, string name, string version)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Format(@"SOFTWARE\{0}\{1}\{2}\{3}", root, locale, name, version)))
            {
                object value = key?.GetValue("LastLicenseHelperStart");
                return value == null ? DateTime.MinValue : DateTime.FromBinary(Convert.ToInt64(value));
            }
        }

        public static void SetLastLicenseHelperStart(string root, string locale, string name, string version, DateTime time)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(string.Format(@"SOFTWARE\{0}\{1}\{2}\{3}", root, locale, name, version)))
            {
                key.SetValue("LastLicenseHelperStart", time.ToBinary(), RegistryValueKind.QWord);
            }
        }
    }
}
