using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using InstInterface.InstallerActions;

namespace InstInterface.Requirements
{
    /// <summary>
    /// A condition the computer must meet before the product is installed. Define checks it, and
    /// may install the missing software from the installer's resources unless NoAddSoftware.
    /// Two requirements are equal when they are of one type and describe the same thing
    /// (ToString), so a requirement shared by several products is checked once.
    /// </summary>
    public abstract class ProductRequirement
    {
        public bool IsAvailable { get; protected set; }

        public virtual string WarningText => ToString() + " is required.";

        public string ExternalLink { get; protected set; }

        public bool NoAddSoftware { get; set; }

        public bool BreakProccess { get; protected set; }

        public bool NeedReboot { get; protected set; }

        public abstract void Define();

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && obj.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Runs the setup program carried as a resource; its exit code tells whether the software
        /// is now available and whether the computer must restart.
        /// </summary>
        protected void InstallSoftware(string resourceName, string parameters, List<int> successCodes, List<int> rebootCodes)
        {
            string setupFile = Path.Combine(Path.GetTempPath(), resourceName + ".exe");
            try
            {
                new SaveFileFromResourceAction() { ResourceName = resourceName, FilePath = setupFile }.Do();
                using (Process process = Process.Start(setupFile, parameters))
                {
                    process.WaitForExit();
                    IsAvailable = successCodes.Contains(process.ExitCode);
                    NeedReboot = rebootCodes != null && rebootCodes.Contains(process.ExitCode);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ToString(), ex);
            }
            try
            {
                File.Delete(setupFile);
            }
            catch (Exception)
            {
            }
        }
    }
}
