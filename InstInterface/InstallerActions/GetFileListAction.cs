using System.Collections.Generic;
using Microsoft.Win32;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Reads the folder and the file list of a registered product: the one at RegistryPath, or this
    /// one when it is empty. PathList is filled in place, so actions built with it see the list.
    /// </summary>
    public class GetFileListAction : InstallerAction
    {
        public string RegistryPath { get; set; }

        public string InstallDir { get; set; }

        public List<string> PathList { get; } = new List<string>();

        public override bool Do()
        {
            string registryPath = string.IsNullOrEmpty(RegistryPath) ? Instruction.ProductDescription.RegistryPath : RegistryPath;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath))
            {
                if (key == null)
                {
                    Logger.WriteW("No registered product at " + registryPath);
                    return true;
                }
                InstallDir = key.GetValue("InstallDir") as string;
                PathList.AddRange(key.GetValue("FileList") as string[] ?? new string[0]);
            }
            return true;
        }
    }
}
