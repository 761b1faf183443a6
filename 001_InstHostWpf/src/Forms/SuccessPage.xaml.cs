/*
 * Shows the installer's final page and ends the process with exit code 0. Prepare reads the
 * product instruction from the InstructionLoader instance and picks texts for either the
 * install-like case or the uninstall case. It stores that case in isUninstallState for the button
 * handler. In silent mode IsWorkNeeded returns true, and DoWork exits without user input.
 * Otherwise StartButton launches the product's run-after program, unless uninstalling, and then
 * exits. Prepare must run before the click, because the handler reads product and
 * isUninstallState.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using InstHostWpf.Services;
using InstInterface;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Success page
    /// </summary>
    public partial class SuccessPage : IPage
    {
        #region Fields

        // Current page control
        private PageControl control;
        /// <summary>
        /// Set to PageName.SuccessPage only by the constructor that takes a PageControl.
        /// </summary>
        private PageName id;
        /// <summary>
        /// Written by Prepare and read by StartButton_Click to skip the product launch after an
        /// uninstall.
        /// </summary>
        private bool isUninstallState;
        private IProductInstallInstruction product;

        #endregion

        #region Constructors
        public SuccessPage()
        {
            // Setup
            InitializeComponent();

            // Text
            HeadlineRun.Text = Localize.SuccessPage_Hello;
            // Install-mode texts act as defaults until Prepare replaces them.
            DetailRun.Text = Localize.SuccessPage_EndDownload;
            StartButton.Content = Localize.SuccessPage_StartButton_Content;
        }

        public SuccessPage(PageControl control) : this()
        {
            this.control = control;
            id = PageName.SuccessPage;
        }
        #endregion

        #region Methods

        #region IPage Members

        /// <summary>
        /// Flag to determine if work with this method and page is necessary.
        /// </summary>
        /// <returns>Boolean flag</returns>
        public bool IsWorkNeeded()
        {
            // Returns the silent-mode flag as is, so DoWork is the exit path when no one is there
            // to press StartButton.
            return SilentInstallerService.IsSilentMode;
        }

        /// <summary>
        /// Work logic.
        /// </summary>
        public void DoWork()
        {
            Logger.Write("Success. Application will be closed.");
            // Terminates the whole process at once, so no later page or cleanup in this process
            // runs.
            Environment.Exit(0);
        }

        /// <summary>
        /// Start product processed after install successfully.
        /// </summary>
        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!isUninstallState)
                {
                    Logger.Write("Product start.");
                    RunAfterProcessDesc process = product.GetRunAfterProcess();
                    // A missing run-after description or path skips the launch, and the exit below
                    // still happens.
                    if (process?.Path != null)
                    {
                        ProcessStartInfo info = new ProcessStartInfo(process.Path);
                        // Runs the program from its own folder. A bare file name such as "app.exe"
                        // yields an empty directory, so the default working directory is kept.
                        string workingDir = Path.GetDirectoryName(process.Path);
                        if (!string.IsNullOrEmpty(workingDir))
                        {
                            info.WorkingDirectory = workingDir;
                        }
                        Process.Start(info);
                    }
                }
            }
            catch (Exception ex)
            {
                // A launch failure is only logged and does not stop the exit.
                Logger.Write("Can not start user product!", ex);
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// Pause the action while is in process. Not Implemented.
        /// </summary>
        public void Pause()
        {
        }

        /// <summary>
        /// Continue the action after pause. Not Implemented.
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
            product = InstructionLoader.GetInstance().product;
            productName.Text = product.ProductDescription.Name;

            // Check, Install and Update all share the install texts. Any other status besides
            // Uninstall leaves the texts and the flag as they were.
            if (product.Status == ProductInstructionStatusEnum.Check || product.Status == ProductInstructionStatusEnum.Install || product.Status == ProductInstructionStatusEnum.Update)
            {
                isUninstallState = false;
                HeadlineRun.Text = Localize.SuccessPage_Hello;
                DetailRun.Text = Localize.SuccessPage_EndDownload;
                StartButton.Content = Localize.SuccessPage_StartButton_Content;

                // The page-open metric is recorded only in the install-like case.
                MetricService.OpenPage();
            }
            else if (product.Status == ProductInstructionStatusEnum.Uninstall)
            {
                    isUninstallState = true;
                    HeadlineRun.Text = Localize.SuccessPage_UninstallTitle;
                    DetailRun.Text = Localize.SuccessPage_UninstallMessage;
                    StartButton.Content = Localize.SuccessPage_RemoveWindows_ButtonName;
            }

            // When UpdatedProduct is null, the last two lines are logged with empty values.
            Logger.Write(string.Join("\n",
                                     $"Product status is {product.Status}.",
                                     "Product name: " + product.ProductDescription.Name,
                                     "Product version: " + product.ProductDescription.Version,
                                     "Product build: " + product.ProductDescription.BuildId,
                                     "Product version: " + product.UpdatedProduct?.Version,
                                     "Updated product build: " + product.UpdatedProduct?.BuildId));
        }

        #endregion
        #endregion
    }
}
