using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace InstInterface.Requirements
{
    /// <summary>
    /// The Visual C++ runtime of Version ("2013 x86"), installed from the resource when missing;
    /// with NoAddSoftware the user gets the download Link instead. OnlyForx64 ones are met on
    /// 32-bit Windows.
    /// </summary>
    public class RedistributableRequirement : ProductRequirement
    {
        public string ResourceName { get; set; }

        public string Version { get; set; }

        public string Link { get; set; }

        public string Parameters { get; set; }

        public List<int> SuccessCodes { get; set; }

        public bool OnlyForx64 { get; set; }

        public override void Define()
        {
            if (OnlyForx64 && !Environment.Is64BitOperatingSystem)
            {
                IsAvailable = true;
                return;
            }
            string[] parts = Version.Split(' ');
            string visualStudio = parts[0] == "2013" ? "12.0" : "14.0";
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\" + visualStudio + @"\VC\Runtimes\" + parts[1]))
            {
                IsAvailable = key != null && Convert.ToInt32(key.GetValue("Installed", 0)) == 1;
            }
            if (IsAvailable)
            {
                return;
            }
            if (NoAddSoftware)
            {
                ExternalLink = Link;
            }
            else
            {
                InstallSoftware(ResourceName, Parameters, SuccessCodes, null);
            }
        }

        public override string ToString()
        {
            return "Microsoft Visual C++ " + Version + " Redistributable";
        }
    }
}
