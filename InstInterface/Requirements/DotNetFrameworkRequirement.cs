using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace InstInterface.Requirements
{
    /// <summary>
    /// .NET Framework 4 of at least VersionDotNet ("v4.5.2"), installed from the resource when
    /// missing.
    /// </summary>
    public class DotNetFrameworkRequirement : ProductRequirement
    {
        public string VersionDotNet { get; set; }

        public string ResourceName { get; set; }

        public string Parameters { get; set; }

        public List<int> SuccessCodes { get; set; }

        public List<int> RebootCodes { get; set; }

        public override void Define()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
            {
                string version = key?.GetValue("Version") as string;
                IsAvailable = version != null && new Version(version) >= new Version(VersionDotNet.TrimStart('v'));
            }
            if (!IsAvailable && !NoAddSoftware)
            {
                InstallSoftware(ResourceName, Parameters, SuccessCodes, RebootCodes);
            }
        }

        public override string ToString()
        {
            return ".NET Framework " + VersionDotNet;
        }
    }
}
