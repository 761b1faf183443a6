using System.Windows;
using System.Windows.Controls;
using InstHostWpf.Services;
using InstInterface;

namespace InstHostWpf.Forms
{
    public struct UninstallMessageInfo
    {
        public bool IsUninstallMode { get; set; }
    }

    /// <summary>
    /// Interaction logic for UninstallOptions.xaml
    /// </summary>
    public partial class UninstallOptions : IPage
    {
        #region Constructors
        /// <summary>
        /// Leaves control null, so the continue button needs the PageControl constructor.
        /// </summary>
        public UninstallOptions()
        {
            InitializeComponent();
        }

        public UninstallOptions(PageControl control) : this()
        {
            this.control = control;

            title.Text = Localize.UninstallOptionsWindow_Title;

            deleteAllCheck.Content = Localize.UninstallOptionsWindow_DeleteAllCheck;
            deleteAllMessage.Text = Localize.UninstallOptionsWindow_DeleteAllMessage;

            deleteFromAppCheck.Content = Localize.UninstallOptionsWindow_DeleteFromAppCheck;
            deleteFromAppDataMessage.Text = Localize.UninstallOptionsWindow_DeleteFromAppDataMessage;

            continueButton.Content = Localize.UninstallOptionsWindow_ContinueButton;
        }
        #endregion

        #region Methods

        #region IPage Members

        /// <summary>
        /// Continue the action after pause. Not Implemented.
        /// </summary>
        public void Continue()
        {
        }

        /// <summary>
        /// Work logic.
        /// </summary>
        public void DoWork()
        {
        }

        /// <summary>
        /// Flag to determine if work with this method and page is necessary.
        /// </summary>
        /// <returns>Boolean flag</returns>
        public bool IsWorkNeeded()
        {
            // False makes the page wait for the continue button instead of running work.
            return false;
        }
        PageControl control;

        /// <summary>
        /// Pause the action while is in process. Not Implemented.
        /// </summary>
        public void Pause()
        {
        }

        /// <summary>
        /// Page preparation actions.
        /// </summary>
        /// <param name="param">Custom parameter if needed.</param>
        public void Prepare(object param = null)
        {
            // Both boxes start unticked each time the page is shown.
            deleteAllCheck.IsChecked = false;
            deleteFromAppCheck.IsChecked = false;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IProductInstallInstruction product = InstructionLoader.GetInstance().product;
            // IsChecked is nullable, so an indeterminate box counts as unticked. Flags are only
            // ever set here. An unticked box leaves the product's existing value as it is.
            if (deleteFromAppCheck.IsChecked == true)
            {
                product.UninstallIsDeleteFromAppData = true;
            }

            if (deleteAllCheck.IsChecked == true)
            {
                product.UninstallIsDeleteFromProgramFiles = true;
            }

            // The chosen options are stored on the shared product instruction before moving on.
            control.NextPage(PageName.InstallationPage);
        }

        #endregion
        #endregion

    }
}
