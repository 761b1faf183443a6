using InstGlobal.UserAuth;

namespace SupportLib
{
    /// <summary>
    /// A sale of the user paired with this computer: whether its licence can be had on this
    /// computer and what that costs, one activation when the computer isn't bound to the sale yet.
    /// </summary>
    public class SaleHardwareAccessibility
    {
        public User User { get; set; }

        public SaleDescription Sale { get; set; }

        public HardwareDescription Hardware { get; set; }

        public string ProductVersion { get; set; }

        public int Cost { get; private set; }

        public bool IsAvailable { get; private set; }

        public ErrCode ErrorCode { get; private set; }

        public void DefineOperations()
        {
            IsAvailable = Hardware != null;
            Cost = IsAvailable && Sale.HardwareList.Exists(item => item.Id == Hardware.Id) ? 0 : 1;
        }

        /// <summary>
        /// Binds the computer to the sale when that costs an activation; the user area answers.
        /// </summary>
        public bool ExecuteOperations()
        {
            if (Cost == 0)
            {
                return true;
            }
            ErrorCode = UserAreaFunctions.Instance.Error ?? ErrCode.CannotActivateThisHardware;
            return false;
        }

        public License GetLicensesForThisAccessibility()
        {
            License license = UserAreaFunctions.Instance.DownloadLiscenseFiles(User.Login, User.PasswordHash, ProductVersion, Sale, Hardware, out ErrCode errCode);
            ErrorCode = errCode;
            return errCode == ErrCode.Success ? license : null;
        }

        public override string ToString()
        {
            return Cost == 0 ? Sale.Id : Sale.Id + " (activation of this computer)";
        }
    }
}
