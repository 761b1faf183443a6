using System.IO;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Saves a resource of the installer to a file.
    /// </summary>
    public class SaveFileFromResourceAction : InstallerAction
    {
        public string ResourceName { get; set; }

        public string FilePath { get; set; }

        public bool NeedRegister { get; set; }

        public override bool Do()
        {
            string path = FullPath(FilePath);
            CreateDirectory(Path.GetDirectoryName(path), NeedRegister);
            using (Stream stream = GetResourceStream(ResourceName))
            using (FileStream file = File.Create(path))
            {
                stream.CopyTo(file);
            }
            AddPath(path, NeedRegister);
            return true;
        }
    }
}
