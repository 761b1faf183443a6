using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using InstGlobal.UserAuth;
using InstInterface;

namespace SupportLib
{
    /// <summary>
    /// The installer's requests to the user area; each answers through its callback before it
    /// returns. The hardware file is made here by the hardware-id tool; the other requests go to
    /// the user area, which refuses them here (see UserAreaFunctions).
    /// </summary>
    public class UserOperations
    {
        private UserAreaFunctions userArea;

        public Action<User, ErrCode> GetUserDone;

        public Action<string> CreateHardwareFileDone;

        public Action<List<SaleHardwareAccessibility>, ErrCode> GetAvailableSalesDone;

        public Action<User, bool, ErrCode> AddDemoSaleDone;

        public Action<License, ErrCode> GetLicensesDone;

        public Action<string> GetProxifierLicenseKeyDone;

        public void Init()
        {
            userArea = UserAreaFunctions.Instance;
        }

        /// <summary>
        /// Runs the hardware-id tool, which writes this computer's hardware file to the path it is
        /// given, and hands on the file's content as base64, or null when it wrote none.
        /// </summary>
        public void CreateHardwareFile(string exePath)
        {
            string hardwareFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".hid");
            string content = null;
            try
            {
                using (Process process = Process.Start(new ProcessStartInfo(exePath, "\"" + hardwareFile + "\"") { UseShellExecute = false, CreateNoWindow = true }))
                {
                    process.WaitForExit();
                }
                if (File.Exists(hardwareFile))
                {
                    content = Convert.ToBase64String(File.ReadAllBytes(hardwareFile));
                }
            }
            finally
            {
                File.Delete(hardwareFile);
            }
            CreateHardwareFileDone?.Invoke(content);
        }

        public void GetUser(User user)
        {
            bool exists = userArea.IsUserExists(user.Login, user.PasswordHash, out string existingUserLogin, out string connectingLogin, out ErrCode errCode);
            GetUserDone?.Invoke(exists ? user : null, exists ? ErrCode.None : errCode);
        }

        public void RegisterDemoUser(User user, string locale)
        {
            GetUserDone?.Invoke(null, userArea.Error.Value);
        }

        public void GetAvailableSales(User user, ProductDescription product, string hardwareFile)
        {
            GetAvailableSalesDone?.Invoke(new List<SaleHardwareAccessibility>(), userArea.Error.Value);
        }

        public void AddDemoSaleForUser(User user, string locale, string typeId)
        {
            AddDemoSaleDone?.Invoke(user, false, userArea.Error.Value);
        }

        public void GetLicenses(User user, ProductDescription product, SaleHardwareAccessibility accessibility)
        {
            accessibility.ProductVersion = product.Version;
            License license = accessibility.GetLicensesForThisAccessibility();
            GetLicensesDone?.Invoke(license, license != null ? ErrCode.None : accessibility.ErrorCode);
        }

        public void GetProxifierLicenseKey(User user, SaleDescription sale)
        {
            GetProxifierLicenseKeyDone?.Invoke(null);
        }
    }
}
