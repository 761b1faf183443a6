/*
 * Checks whether the current product's software requirements are met and chooses the next wizard
 * page from the product status. The constructor points the shared RequirementService at the loaded
 * product and installs a Defined callback. That callback collects every unavailable requirement
 * into messages and clears IsSuccess. DoWork runs the check, then either moves on directly or
 * shows an error page listing the messages, with a proceed-anyway button that leads to the same
 * page. Prepare has to run before each DoWork so that a failure from an earlier pass does not
 * carry over.
 */
using System.Windows;
using System.Collections.Generic;
using InstHostWpf.Services;
using InstInterface;
using InstInterface.Requirements;

#nullable enable
namespace InstHostWpf.Forms
{
    public partial class SoftwareInspectionPage : IPage
    {
        #region Fields

        /// <summary>
        /// Holds the warning text and link of each unavailable requirement, shown on the error
        /// page.
        /// </summary>
        private List<MessageStruct> messages;
        private PageControl? control;
        private PageName id;
        private RequirementService? service;
        /// <summary>
        /// Only Prepare sets this back to true; the Defined callback can only clear it.
        /// </summary>
        private bool IsSuccess = true;

        #endregion

        #region Constructors

        private SoftwareInspectionPage()
        {
            InitializeComponent();
            title.Text = Localize.InspectionPage_UpdateMessage;
        }

        public SoftwareInspectionPage(PageControl control) : this()
        {
            this.control = control;
            id = PageName.SoftwareInspectionPage;

            messages = new List<MessageStruct>();
            service = RequirementService.GetInstance();

            // The check covers only the single loaded product.
            IProductInstallInstruction product = InstructionLoader.GetInstance().product;
            service.Soft = new List<IProductInstallInstruction>() { product };
            service.Defined = () =>
            {
                foreach (ProductRequirement requirement in service.Requirements)
                {
                    if (!requirement.IsAvailable)
                    {
                        IsSuccess = false;
                        messages.Add(new MessageStruct { Message = requirement.WarningText, ExternalLink = requirement.ExternalLink });
                    }
                }
            };
        }
        #endregion

        #region Methods

        #region IPage Members

        /// <summary>
        /// Work logic.
        /// </summary>
        public void DoWork()
        {
            // messages is emptied before Define so the callback refills it, but IsSuccess is not
            // touched here.
            messages.Clear();
            service?.Define();

            var product = InstructionLoader.GetInstance().product;

            // Stays Empty when the status matches none of the branches; on success the page then
            // does not move.
            PageName nextPage = PageName.Empty;

            // Check installed software
            if (product.Status == ProductInstructionStatusEnum.Install)
            {
                // Install is tested before the metapackage flag. An installing metapackage
                // therefore still gets InstallPathPage, while one with Update or Check status goes
                // straight to InstallationPage.
                nextPage = PageName.InstallPathPage;
            }
            else if (product.GetCustomParam(Consts.IsMetaPackage) == Consts.TrueValue)
            {
                // Metapackage install has no user input
                nextPage = PageName.InstallationPage;
            }
            // Update product found
            else if (product.Status == ProductInstructionStatusEnum.Update)
            {
                nextPage = PageName.LoginPage;
            }
            else if (product.Status == ProductInstructionStatusEnum.Unknown)
            {
                nextPage = PageName.ProductsPage;
            }
            else if (product.Status == ProductInstructionStatusEnum.Check)
            {
                nextPage = PageName.LoginPage;
            }

            if (IsSuccess)
            {
                if (nextPage != PageName.Empty)
                {
                    control.NextPage(nextPage);
                }
            }
            else
            {
                // Proceed anyway moves to the same page chosen above, ignoring the failed
                // requirements.
                RoutedEventHandler eh = (object o, RoutedEventArgs args) =>
                {
                    control.NextPage(nextPage);
                };

                ErrorPageInfo info = new ErrorPageInfo
                {
                    Title = Localize.InspectionPage_ErrorMessage,
                    IsManyMessages = true,
                    IsRepeatable = true,
                    Messages = messages,
                    AdditionalButtonName = Localize.InspectionPage_ProceedAnyway,
                    AdditionalButtonAction = eh
                };

                control.ErrorPage(id, info);
            }
        }

        /// <summary>
        /// Flag to determine if work with this method and page is necessary.
        /// </summary>
        /// <returns></returns>
        public bool IsWorkNeeded()
        {
            // Always true, so the check happens on every pass through the wizard.
            return true;
        }

        /// <summary>
        /// Pause the action while is in process.
        /// </summary>
        public void Pause()
        {
        }

        /// <summary>
        /// Continue the action after pause.
        /// </summary>
        public void Continue()
        {

        }

        /// <summary>
        /// Page preparation actions.
        /// </summary>
        /// <param name="param">Custom parameter if needed.</param>
        public void Prepare(object param = null)
        {
            // Clears the results of any earlier check.
            IsSuccess = true;
            messages.Clear();
        }

        #endregion
        #endregion

    }
}
