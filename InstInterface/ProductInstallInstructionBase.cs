using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using InstInterface.InstallerActions;
using InstInterface.Requirements;
using Microsoft.Win32;

namespace InstInterface
{
    /// <summary>
    /// Base of the product instructions. DoActions runs the action list that the status selects,
    /// reporting each action's start percent to the processor; a failed action is reported through
    /// InstallProcessError, after which the installer calls RollbackActions.
    /// </summary>
    public abstract class ProductInstallInstructionBase : IProductInstallInstruction
    {
        private readonly Dictionary<string, string> customParams = new Dictionary<string, string>();

        private readonly List<InstallerAction> doneActions = new List<InstallerAction>();

        /// <summary>
        /// Files and folders the running actions registered; stored with the product so that its
        /// uninstallation removes them.
        /// </summary>
        internal readonly List<string> FileList = new List<string>();

        public abstract ProductDescription ProductDescription { get; }

        public abstract string ProductAppDataPath { get; }

        public ProductInstructionStatusEnum Status { get; set; }

        public IProductInstallInstructionProcessor InstructionProcessor { get; set; }

        public ProductDescription UpdatedProduct { get; set; }

        public bool OnlyUpdateOldVersion { get; protected set; }

        public bool ImportOldSettings { get; set; }

        public string OldExternalAssembliesPath { get; set; }

        public bool UninstallIsDeleteFromProgramFiles { get; set; }

        public bool UninstallIsDeleteFromAppData { get; set; }

        public List<ILicense> Licenses { get; } = new List<ILicense>();

        public string SaleId { get; set; }

        public List<ProductShortcut> ProductShortcuts => GetShortcuts();

        /// <summary>
        /// Folder of this version: the chosen folder, then the locale and the version, ending with a
        /// backslash.
        /// </summary>
        public string InstallProductPath
        {
            get
            {
                string root = string.IsNullOrEmpty(InstructionProcessor?.InstallPath) ? InstructionProcessor?.ChosenPath : InstructionProcessor.InstallPath;
                return (root ?? string.Empty).TrimEnd('\\', '/') + "\\" + ProductDescription.Locale + "\\" + ProductDescription.Version + "\\";
            }
        }

        public abstract List<ProductRequirement> GetRequirements();

        public abstract RunAfterProcessDesc GetRunAfterProcess();

        public abstract void PostActions();

        protected abstract List<InstallerAction> InstallActions();

        protected abstract List<InstallerAction> UninstallActions();

        protected abstract List<InstallerAction> UpdateActions();

        protected abstract List<InstallerAction> ReinstallActions();

        protected abstract List<ProductShortcut> GetShortcuts();

        public void AddCustomParam(string name, string value)
        {
            customParams[name] = value;
        }

        public string GetCustomParam(string name)
        {
            string value;
            return customParams.TryGetValue(name, out value) ? value : null;
        }

        public void DoActions()
        {
            List<InstallerAction> actions;
            switch (Status)
            {
                case ProductInstructionStatusEnum.Install:
                    actions = InstallActions();
                    break;
                case ProductInstructionStatusEnum.Update:
                    actions = UpdateActions();
                    break;
                case ProductInstructionStatusEnum.Reinstall:
                    actions = ReinstallActions();
                    break;
                case ProductInstructionStatusEnum.Uninstall:
                    actions = UninstallActions();
                    break;
                default:
                    actions = new List<InstallerAction>();
                    break;
            }
            doneActions.Clear();
            FileList.Clear();
            foreach (InstallerAction action in actions)
            {
                if (InstructionProcessor.IsAbortedByUser)
                {
                    RollbackActions();
                    return;
                }
                InstructionProcessor.ReportProgress(action.ToString(), action.StartPercent);
                action.Instruction = this;
                string error = string.Empty;
                bool done;
                try
                {
                    done = action.Do();
                }
                catch (Exception ex)
                {
                    Logger.Write(action.ToString(), ex);
                    error = ex.Message;
                    done = false;
                }
                doneActions.Add(action);
                if (!done)
                {
                    InstructionProcessor.InstallProcessError(action.ToString(), error);
                    return;
                }
            }
            if (Status != ProductInstructionStatusEnum.Uninstall)
            {
                if (FileList.Count > 0)
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProductDescription.RegistryPath))
                    {
                        key.SetValue("FileList", FileList.ToArray(), RegistryValueKind.MultiString);
                    }
                }
                PostActions();
            }
            InstructionProcessor.ReportProgress(string.Empty, 100);
            InstructionProcessor.InstallProcessDone(true);
        }

        /// <summary>
        /// Undoes the actions run so far, the last first, then reports the failed installation.
        /// </summary>
        public void RollbackActions()
        {
            for (int i = doneActions.Count - 1; i >= 0; i--)
            {
                try
                {
                    doneActions[i].Rollback();
                }
                catch (Exception ex)
                {
                    Logger.Write(doneActions[i].ToString(), ex);
                }
            }
            doneActions.Clear();
            InstructionProcessor.InstallProcessDone(false);
        }

        protected Image Base64ToImage(string base64)
        {
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64)))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }
    }
}
