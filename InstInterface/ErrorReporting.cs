using System.Collections.Generic;
using Microsoft.Win32;

namespace InstInterface
{
    public static class ErrorReporting
    {
        /// <summary>
        /// Stops Windows Error Reporting from showing its crash dialog for this user and excludes
        /// the named programs from reporting.
        /// </summary>
        public static void DisableErrorReporting(List<string> applications)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\Windows Error Reporting"))
            {
                key.SetValue("DontShowUI", 1, RegistryValueKind.DWord);
                using (RegistryKey excluded = key.CreateSubKey("ExcludedApplications"))
                {
                    foreach (string application in applications)
                    {
                        excluded.SetValue(application, "1");
                    }
                }
            }
        }
    }
}
