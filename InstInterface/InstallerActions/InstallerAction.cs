using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// One step of an instruction's action list. The files and folders it creates are kept, so
    /// that Rollback removes them, and those it registers go into the product's file list.
    /// </summary>
    public abstract class InstallerAction
    {
        private readonly List<string> createdPaths = new List<string>();

        public int StartPercent { get; set; }

        internal ProductInstallInstructionBase Instruction { get; set; }

        public abstract bool Do();

        public virtual void Rollback()
        {
            DeletePaths(createdPaths);
            createdPaths.Clear();
        }

        public override string ToString()
        {
            return GetType().Name;
        }

        protected void AddPath(string path, bool needRegister)
        {
            createdPaths.Add(path);
            if (needRegister && Instruction != null)
            {
                Instruction.FileList.Add(path);
            }
        }

        /// <summary>
        /// Creates the folder and the missing folders above it, adding each one it creates.
        /// </summary>
        protected void CreateDirectory(string path, bool needRegister)
        {
            Stack<string> missing = new Stack<string>();
            for (string directory = FullPath(path); !string.IsNullOrEmpty(directory) && !Directory.Exists(directory); directory = Path.GetDirectoryName(directory))
            {
                missing.Push(directory);
            }
            foreach (string directory in missing)
            {
                Directory.CreateDirectory(directory);
                AddPath(directory, needRegister);
            }
        }

        /// <summary>
        /// The instructions build their paths with backslashes; this gives the full path with the
        /// separator of the system.
        /// </summary>
        protected static string FullPath(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar)).TrimEnd(Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// A file the installer carries: a manifest resource of that name, looked for in the
        /// installer program first, then in the other loaded assemblies.
        /// </summary>
        protected static Stream GetResourceStream(string name)
        {
            foreach (Assembly assembly in new[] { Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies()))
            {
                Stream stream = assembly == null || assembly.IsDynamic ? null : assembly.GetManifestResourceStream(name);
                if (stream != null)
                {
                    return stream;
                }
            }
            throw new FileNotFoundException("The installer holds no resource " + name, name);
        }

        /// <summary>
        /// Deletes the files, then the folders that are left empty, the deepest first; what can't
        /// be deleted is logged and kept.
        /// </summary>
        protected static void DeletePaths(IEnumerable<string> paths)
        {
            foreach (string path in paths.OrderByDescending(item => item.Length))
            {
                try
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    else if (Directory.Exists(path) && !Directory.EnumerateFileSystemEntries(path).Any())
                    {
                        Directory.Delete(path);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(path, ex);
                }
            }
        }
    }
}
