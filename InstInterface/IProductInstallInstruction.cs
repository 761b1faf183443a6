using System.Collections.Generic;
using InstInterface.Requirements;

namespace InstInterface
{
    /// <summary>
    /// A product's installation instruction, as the installer sees it.
    /// </summary>
    public interface IProductInstallInstruction
    {
        ProductDescription ProductDescription { get; }

        ProductInstructionStatusEnum Status { get; set; }

        IProductInstallInstructionProcessor InstructionProcessor { get; set; }

        ProductDescription UpdatedProduct { get; set; }

        bool OnlyUpdateOldVersion { get; }

        string OldExternalAssembliesPath { get; set; }

        bool UninstallIsDeleteFromProgramFiles { get; set; }

        bool UninstallIsDeleteFromAppData { get; set; }

        List<ILicense> Licenses { get; }

        List<ProductShortcut> ProductShortcuts { get; }

        string SaleId { get; set; }

        string GetCustomParam(string name);

        void AddCustomParam(string name, string value);

        List<ProductRequirement> GetRequirements();

        RunAfterProcessDesc GetRunAfterProcess();

        void DoActions();

        void RollbackActions();
    }
}
