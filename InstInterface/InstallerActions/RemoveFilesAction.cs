using System;
using System.Collections.Generic;
using System.IO;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Deletes the listed files and the folders they leave empty; with the uninstall options set,
    /// also the whole product folder and its settings folder.
    /// </summary>
    public class RemoveFilesAction : InstallerAction
    {
        public List<string> PathList { get; set; }

        public override bool Do()
        {
            DeletePaths(PathList);
            if (Instruction.UninstallIsDeleteFromProgramFiles && Directory.Exists(FullPath(Instruction.InstallProductPath)))
            {
                Directory.Delete(FullPath(Instruction.InstallProductPath), true);
            }
            if (Instruction.UninstallIsDeleteFromAppData)
            {
                string appDataPath = FullPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Instruction.ProductAppDataPath);
                if (Directory.Exists(appDataPath))
                {
                    Directory.Delete(appDataPath, true);
                }
            }
            return true;
        }
    }
}
