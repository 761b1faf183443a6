using System.IO;
using System.IO.Compression;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Unpacks a zip archive into the target folder: the installer's resource named ArchivePath
    /// (FromStream) or ArchiveResource, else the file at ArchivePath. Existing files are kept
    /// unless Overwrite.
    /// </summary>
    public class ExtractFilesAction : InstallerAction
    {
        public bool NeedRegister { get; set; }

        public bool FromStream { get; set; }

        public string ArchivePath { get; set; }

        public string ArchiveResource { get; set; }

        public string TargetDir { get; set; }

        public bool Overwrite { get; set; } = true;

        public override bool Do()
        {
            string targetDir = FullPath(TargetDir);
            using (Stream stream = FromStream ? GetResourceStream(ArchivePath) : ArchiveResource != null ? GetResourceStream(ArchiveResource) : File.OpenRead(ArchivePath))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                CreateDirectory(targetDir, NeedRegister);
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = FullPath(Path.Combine(targetDir, entry.FullName.Replace('/', Path.DirectorySeparatorChar)));
                    if (entry.Name.Length == 0)
                    {
                        CreateDirectory(path, NeedRegister);
                        continue;
                    }
                    CreateDirectory(Path.GetDirectoryName(path), NeedRegister);
                    if (File.Exists(path) && !Overwrite)
                    {
                        continue;
                    }
                    entry.ExtractToFile(path, true);
                    AddPath(path, NeedRegister);
                }
            }
            return true;
        }
    }
}
