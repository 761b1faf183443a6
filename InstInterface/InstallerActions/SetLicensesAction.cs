using System.Collections.Generic;
using System.IO;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Saves the licence files into CustomSaveDir, or into the Licenses folder under
    /// LocalExtractDirectory of the product folder. Empty entries are skipped.
    /// </summary>
    public class SetLicensesAction : InstallerAction
    {
        public List<ILicense> Licenses { get; set; }

        public string LocalExtractDirectory { get; set; }

        public string CustomSaveDir { get; set; }

        public override bool Do()
        {
            foreach (ILicense license in Licenses)
            {
                if (license == null)
                {
                    continue;
                }
                string directory = FullPath(CustomSaveDir ?? Instruction.InstallProductPath + LocalExtractDirectory + "\\Licenses");
                CreateDirectory(directory, true);
                string path = Path.Combine(directory, license.FileName);
                File.WriteAllBytes(path, license.Data);
                AddPath(path, true);
            }
            return true;
        }
    }
}
