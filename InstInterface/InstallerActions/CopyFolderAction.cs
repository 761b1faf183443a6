using System.Collections.Generic;
using System.IO;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Copies a folder with its subfolders, only the white-listed file names when a list is given;
    /// a missing folder copies nothing.
    /// </summary>
    public class CopyFolderAction : InstallerAction
    {
        public string FolderPath { get; set; }

        public string CopyFolderPath { get; set; }

        public List<string> WhiteList { get; set; }

        public override bool Do()
        {
            string source = FullPath(FolderPath);
            if (!Directory.Exists(source))
            {
                return true;
            }
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                if (WhiteList != null && !WhiteList.Contains(Path.GetFileName(file)))
                {
                    continue;
                }
                string target = FullPath(CopyFolderPath) + file.Substring(source.Length);
                CreateDirectory(Path.GetDirectoryName(target), false);
                File.Copy(file, target, true);
                AddPath(target, false);
            }
            return true;
        }
    }
}
